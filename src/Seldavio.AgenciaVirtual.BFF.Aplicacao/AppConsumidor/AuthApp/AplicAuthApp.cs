using System;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.AuthApp
{
    public class AplicAuthApp : IAplicAuthApp
    {
        public RetDadosLoginUcMobileDTO RecuperarDadosLoginUcMobile()
        {
            throw new NotImplementedException();
        }

        public string TokenExternoMobile(Guid guid)
        {
            throw new NotImplementedException();
        }
    }
}
