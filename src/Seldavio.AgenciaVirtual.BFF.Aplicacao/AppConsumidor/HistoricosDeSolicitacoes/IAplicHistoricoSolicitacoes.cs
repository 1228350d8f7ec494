using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.HistoricosDeSolicitacoes
{
    public interface IAplicHistoricoSolicitacoes
    {
        RetServicosSolicitadosDTO RecuperarHistoricoSolicitacoes(int qtdServicos, long? codigoUc, int? codigoConsumidor);
    }
}
