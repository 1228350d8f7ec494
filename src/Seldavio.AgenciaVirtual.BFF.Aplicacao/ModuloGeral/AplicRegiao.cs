/*
 * Lists all regions (municipalities) sorted by Nome.
 */
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicRegiao : IAplicRegiao
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicRegiao(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public List<Regiao> BuscarTodosMunicipios()
        {
            // The whole table is loaded, with no filter or paging.
            return _contexto.Regiao.OrderBy(r => r.Nome).ToList();
        }
    }
}
