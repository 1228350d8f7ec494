using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.HistoricosDeSolicitacoes
{
    public class AplicHistoricoSolicitacoes : IAplicHistoricoSolicitacoes
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicHistoricoSolicitacoes(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public RetServicosSolicitadosDTO RecuperarHistoricoSolicitacoes(int qtdServicos, long? codigoUc, int? codigoConsumidor)
        {
            var atendimentos = _contexto.AtendimentosDoUsuario().Where(a => a.CodigoUc == codigoUc && (codigoConsumidor == null || a.CodigoConsumidor == codigoConsumidor));

            return new RetServicosSolicitadosDTO { Servicos = atendimentos.ComoServicos(_contexto).Take(qtdServicos).ToList() };
        }
    }
}
