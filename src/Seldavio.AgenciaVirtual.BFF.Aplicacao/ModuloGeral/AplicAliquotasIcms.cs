/*
 * Returns every ICMS rate row from the context, sorted by CodigoClasse. There is no filtering or
 * paging, so the whole table is loaded.
 */
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicAliquotasIcms : IAplicAliquotasIcms
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicAliquotasIcms(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public List<AliquotaIcms> BuscarTodasAliquotasIcms()
        {
            return _contexto.AliquotaIcms.OrderBy(a => a.CodigoClasse).ToList();
        }
    }
}
