// Stand-in for the social sign-in provider: issues a token for an e-mail (as the provider does once the
// user signs in there) and tells the e-mail behind a token, or refuses an unknown token.
using System;
using System.Collections.Concurrent;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ServicosExternos
{
    public static class LoginSocial
    {
        private static readonly ConcurrentDictionary<string, string> _tokens = new ConcurrentDictionary<string, string>();

        public record Entrada(string Email);

        public static void MapLoginSocial(this WebApplication app)
        {
            app.MapPost("/social/entrar", (Entrada entrada) =>
            {
                if (string.IsNullOrWhiteSpace(entrada?.Email))
                {
                    return Results.BadRequest(new { erro = "e-mail obrigatório" });
                }

                var token = Guid.NewGuid().ToString("N");
                _tokens[token] = entrada.Email.Trim();
                return Results.Json(new { token });
            });

            app.MapGet("/social/usuario", (string token) =>
            {
                return token != null && _tokens.TryGetValue(token, out var email)
                    ? Results.Json(new { email })
                    : Results.Json(new { erro = "token inválido" }, statusCode: StatusCodes.Status401Unauthorized);
            });
        }
    }
}
