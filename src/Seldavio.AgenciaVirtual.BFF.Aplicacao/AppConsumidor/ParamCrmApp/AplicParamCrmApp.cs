using System;
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.ParamCrmApp
{
    public class AplicParamCrmApp : IAplicParamCrmApp
    {
        public List<string> RecuperarLinksRedeSocial()
        {
            throw new NotImplementedException();
        }
    }
}
