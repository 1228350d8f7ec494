using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.DesligamentosProgramados
{
    public interface IAplicDesligProgramado
    {
        RetVCrmSolicitacaoDesligDTO RecuperarDesligProgramado(long? codigoUc);
    }
}
