// Stand-in for the reCAPTCHA verification service: answers whether the user's token was sent.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ServicosExternos
{
    public static class Recaptcha
    {
        public static void MapRecaptcha(this WebApplication app)
        {
            app.MapPost("/recaptcha/api/siteverify", (HttpRequest request) =>
            {
                var formulario = request.Form;
                var sucesso = !string.IsNullOrWhiteSpace(formulario["secret"]) && !string.IsNullOrWhiteSpace(formulario["response"]);
                return Results.Json(new { success = sucesso });
            });
        }
    }
}
