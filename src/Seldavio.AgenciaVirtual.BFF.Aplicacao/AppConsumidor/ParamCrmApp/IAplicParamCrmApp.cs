using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.ParamCrmApp
{
    public interface IAplicParamCrmApp
    {
        List<string> RecuperarLinksRedeSocial();
    }
}
