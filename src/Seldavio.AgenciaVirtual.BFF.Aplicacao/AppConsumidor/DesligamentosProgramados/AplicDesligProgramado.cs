using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.DesligamentosProgramados
{
    public class AplicDesligProgramado : IAplicDesligProgramado
    {
        private readonly IAplicVCrmSolicitacaoDeslig _aplicVCrmSolicitacaoDeslig;

        public AplicDesligProgramado(IAplicVCrmSolicitacaoDeslig aplicVCrmSolicitacaoDeslig)
        {
            _aplicVCrmSolicitacaoDeslig = aplicVCrmSolicitacaoDeslig;
        }

        public RetVCrmSolicitacaoDesligDTO RecuperarDesligProgramado(long? codigoUc)
        {
            return _aplicVCrmSolicitacaoDeslig.BuscarDesligamentosProgramados(codigoUc);
        }
    }
}
