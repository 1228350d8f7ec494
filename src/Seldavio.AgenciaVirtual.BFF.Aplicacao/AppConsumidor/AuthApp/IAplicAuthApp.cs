using System;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.AuthApp
{
    public interface IAplicAuthApp
    {
        RetDadosLoginUcMobileDTO RecuperarDadosLoginUcMobile();
        string TokenExternoMobile(Guid guid);
    }
}
