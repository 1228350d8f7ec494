using Microsoft.AspNetCore.Mvc;
using Seldavio.AgenciaVirtual.BFF.Infra.Filtro;

namespace Api.Infra.Auth
{
    public class AutorizacaoTokenExternoAttribute : TypeFilterAttribute
    {
        public AutorizacaoTokenExternoAttribute() : base(typeof(FiltroTokenExterno))
        {
        }
    }
}
