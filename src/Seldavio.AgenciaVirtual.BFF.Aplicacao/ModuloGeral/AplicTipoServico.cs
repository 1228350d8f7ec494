/*
 * Returns every service type, sorted alphabetically by description rather than by code.
 */
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicTipoServico : IAplicTipoServico
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicTipoServico(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public List<TipoServico> BuscarTodosTipoServico()
        {
            return _contexto.TipoServico.OrderBy(t => t.Descricao).ToList();
        }
    }
}
