using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.UcsMobiles
{
    public class AplicUcMobile : IAplicUcMobile
    {
        public RetDashBoardUcLogadaDTO RecuperarDashBoardUcLogada(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public bool TrocarTelefoneMobile(TrocarFoneDTO dto)
        {
            throw new NotImplementedException();
        }

        public bool TrocarEmailMobile(TrocarEmailDTO dto)
        {
            throw new NotImplementedException();
        }

        public bool EnviarEmailMobile(EnvioEmailDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetSalvarAutoLeituraDTO SalvarAutoLeituraMobile(SalvarAutoLeituraMobileDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetSalvarIluminacaoPublicaDTO SalvarIluminacaoPublicaMobile(SalvarIluminacaoPublicaMobile dto)
        {
            throw new NotImplementedException();
        }
    }
}
