using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.ParamCrmApp
{
    public class AplicParamCrmApp : IAplicParamCrmApp
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicParamCrmApp(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public List<string> RecuperarLinksRedeSocial()
        {
            var parametros = _contexto.Parametros();

            return new[] { parametros.UrlFacebook, parametros.UrlInstagram, parametros.UrlYoutube, parametros.UrlLinkedin }.Where(u => !string.IsNullOrEmpty(u)).ToList();
        }
    }
}
