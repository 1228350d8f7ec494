/*
 * MVC authorization filter that lets a request through only when its TokenExterno header equals
 * one of the Token values listed under the TokensExternos configuration section. Any other request
 * is short-circuited with a 401 in the sucesso, mensagem, dados answer shape.
 */
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.Configuration;

namespace Seldavio.AgenciaVirtual.BFF.Infra.Filtro
{
    public class FiltroTokenExterno : IAuthorizationFilter
    {
        private readonly IConfiguration _configuracao;

        public FiltroTokenExterno(IConfiguration configuracao)
        {
            _configuracao = configuracao;
        }

        public void OnAuthorization(AuthorizationFilterContext context)
        {
            // A missing header converts to null, and repeated header values are joined with
            // commas, so both cases fail the match below.
            string token = context.HttpContext.Request.Headers["TokenExterno"];

            // The section is read on every call, so configuration reloads take effect; a child
            // without a Token key yields null, which never matches a non-blank header.
            var tokens = _configuracao.GetSection("TokensExternos").GetChildren().Select(t => t["Token"]);

            if (string.IsNullOrWhiteSpace(token) || !tokens.Contains(token))
            {
                // Setting Result stops the pipeline before the action runs; when Result stays null
                // the request continues.
                context.Result = new UnauthorizedObjectResult(new { sucesso = false, mensagem = "Token externo inválido.", dados = (object)null });
            }
        }
    }
}
