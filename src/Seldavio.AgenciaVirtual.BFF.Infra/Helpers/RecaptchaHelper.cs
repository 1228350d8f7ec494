/*
 * Checks a reCAPTCHA answer taken from the TokenRecaptcha request header. It posts the answer as a
 * form, with the secret from configuration, to the configured verification URL. It throws when the
 * header is blank or when the reply's success field is missing or false. Success returns nothing,
 * so callers invoke it before protected work; the HTTP call blocks on one shared static
 * HttpClient.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Seldavio.AgenciaVirtual.BFF.Infra
{
    public static class RecaptchaHelper
    {
        private static readonly HttpClient _cliente = new HttpClient();

        public static void VerificaRecaptcha(HttpRequest request)
        {
            string token = request.Headers["TokenRecaptcha"];

            if (string.IsNullOrWhiteSpace(token))
            {
                throw new Exception("Confirme que você não é um robô.");
            }

            // Configuration is resolved from the request's services because the class is static
            // and has no constructor to receive it.
            var configuracao = request.HttpContext.RequestServices.GetRequiredService<IConfiguration>();

            var corpo = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["secret"] = configuracao["Recaptcha:Segredo"],
                ["response"] = token
            });

            // Whatever the HTTP status, the body is parsed as JSON next; a non-JSON body makes
            // JsonDocument.Parse throw JsonException.
            var resposta = _cliente.PostAsync(configuracao["Recaptcha:Url"], corpo).GetAwaiter().GetResult();

            using var json = JsonDocument.Parse(resposta.Content.ReadAsStringAsync().GetAwaiter().GetResult());

            // GetBoolean throws InvalidOperationException when success is present but is not a
            // JSON true or false.
            if (!json.RootElement.TryGetProperty("success", out var sucesso) || !sucesso.GetBoolean())
            {
                throw new Exception("Não foi possível validar o reCAPTCHA. Tente novamente.");
            }
        }
    }
}
