using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Seldavio.AgenciaVirtual.BFF.Testes
{
    public class FabricaApi : WebApplicationFactory<Program>
    {
        public const string TokenAgenciaVirtual = "6059414462e2166033878141da20bb82b85a9eb34bc56e47";

        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            builder.UseSetting("ConnectionStrings:AgenciaVirtual", "Host=127.0.0.1;Port=5432;Database=agenciavirtual_testes;Username=agenciavirtual;Password=agenciavirtual");
        }

        public HttpClient Cliente()
        {
            var cliente = CreateClient();
            cliente.DefaultRequestHeaders.Add("TokenExterno", TokenAgenciaVirtual);
            return cliente;
        }

        public static async Task<JsonElement> Ler(HttpResponseMessage resposta)
        {
            return await resposta.Content.ReadFromJsonAsync<JsonElement>();
        }
    }
}
