/*
 * Declares a lookup of RetTarifasBandeira entries for one Uc code, returned as a list.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicTarifasConvencional
    {
        List<RetTarifasBandeira> BuscarTarifasBandeiras(long codigoUc);
    }
}
