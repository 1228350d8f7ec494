/*
 * Single method that returns every AliquotaIcms row as a list.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicAliquotasIcms
    {
        List<AliquotaIcms> BuscarTodasAliquotasIcms();
    }
}
