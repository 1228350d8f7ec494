using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.HistoricosDeSolicitacoes
{
    public class AplicHistoricoSolicitacoes : IAplicHistoricoSolicitacoes
    {
        public RetServicosSolicitadosDTO RecuperarHistoricoSolicitacoes(int qtdServicos, long? codigoUc, int? codigoConsumidor)
        {
            throw new NotImplementedException();
        }
    }
}
