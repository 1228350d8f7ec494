/*
 * Returns AliquotaPisCofins rows, and the nullable quant argument may be omitted.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicAliquotasPisCofins
    {
        List<AliquotaPisCofins> BuscarAliquotasPisCofins(int? quant);
    }
}
