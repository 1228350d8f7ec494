/*
 * Static helpers. One downloads a document by URL into a byte array through a single shared
 * HttpClient, blocking on its async calls. The other turns Base64 text into a UTF-8 string.
 */
using System;
using System.Net.Http;
using System.Text;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Infra
{
    public static class AgenciaVirtualBffHelper
    {
        private static readonly HttpClient _cliente = new HttpClient();

        public static byte[] ConverteLinkPdfEmBytes(string link)
        {
            // Blocks the calling thread until the response arrives; any non-success status turns
            // into the generic exception below instead of returning a body.
            var resposta = _cliente.GetAsync(link).GetAwaiter().GetResult();

            if (!resposta.IsSuccessStatusCode)
            {
                throw new Exception("Não foi possível gerar o documento. Tente novamente mais tarde.");
            }

            return resposta.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
        }

        public static string Base64Decode(string texto)
        {
            // Invalid Base64 makes Convert.FromBase64String throw FormatException, and null throws
            // ArgumentNullException; for example, "b2s=" gives "ok".
            return Encoding.UTF8.GetString(Convert.FromBase64String(texto));
        }
    }
}
