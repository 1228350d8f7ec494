using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.UcsMobiles
{
    public interface IAplicUcMobile
    {
        RetDashBoardUcLogadaDTO RecuperarDashBoardUcLogada(long codigoUc);
        bool TrocarTelefoneMobile(TrocarFoneDTO dto);
        bool TrocarEmailMobile(TrocarEmailDTO dto);
        bool EnviarEmailMobile(EnvioEmailDTO dto);
        RetSalvarAutoLeituraDTO SalvarAutoLeituraMobile(SalvarAutoLeituraMobileDTO dto);
        RetSalvarIluminacaoPublicaDTO SalvarIluminacaoPublicaMobile(SalvarIluminacaoPublicaMobile dto);
    }
}
