using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Seldavio.AgenciaVirtual.BFF.Dominio;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Xunit;

namespace Seldavio.AgenciaVirtual.BFF.Testes
{
    /// <summary>
    /// xUnit makes one FabricaApi for all classes marked [Collection("Api")] and runs their tests
    /// one after another, not in parallel.
    /// </summary>
    [CollectionDefinition("Api")]
    public class ColecaoApi : ICollectionFixture<FabricaApi>
    {
    }

    public record UsuarioTeste(string Email, string Senha, string Inscricao, int CodigoConsumidor, long[] Ucs);

    public class FabricaApi : WebApplicationFactory<Program>
    {
        public const string TokenAgenciaVirtual = "6059414462e2166033878141da20bb82b85a9eb34bc56e47";
        private const string Conexao = "Host=127.0.0.1;Port=5432;Database=agenciavirtual_testes;Username=agenciavirtual;Password=agenciavirtual";
        private static readonly HttpClient _servicosExternos = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:5100") };
        /// <summary>
        /// Starts at a random multiple of 1000 between 1,000,000 and 99,999,000; Codigo counts up
        /// from there.
        /// </summary>
        private static int _sequencia = new Random().Next(1000, 100000) * 1000;

        public FabricaApi()
        {
            using var contexto = new AgenciaVirtualContexto(new DbContextOptionsBuilder<AgenciaVirtualContexto>().UseNpgsql(Conexao).Options);
            // Runs when the shared fixture is built, before any test uses it, so rows from earlier
            // runs are gone.
            contexto.Database.EnsureDeleted();
        }

        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            builder.UseSetting("ConnectionStrings:AgenciaVirtual", Conexao);
        }

        public HttpClient Cliente(string jwt = null)
        {
            var cliente = CreateClient();
            cliente.DefaultRequestHeaders.Add("TokenExterno", TokenAgenciaVirtual);
            if (jwt != null)
            {
                cliente.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", jwt);
            }
            return cliente;
        }

        public static int Codigo()
        {
            // The atomic increment means no two calls get the same code.
            return System.Threading.Interlocked.Increment(ref _sequencia);
        }

        public static string Cpf()
        {
            // The nine base digits are the next code padded with zeros; each check digit k (9,
            // then 10) weighs the digits before it from k+1 down to 2, and a sum remainder mod 11
            // below 2 gives 0, otherwise 11 minus it. For 12345001: base 012345001, sum 97, 97 mod
            // 11 = 9, digit 2; then sum 117, 117 mod 11 = 7, digit 4; result 01234500124.
            var digitos = Codigo().ToString("D9").Select(c => c - '0').ToList();
            for (var k = 9; k <= 10; k++)
            {
                var resto = Enumerable.Range(0, k).Sum(i => digitos[i] * (k + 1 - i)) % 11;
                digitos.Add(resto < 2 ? 0 : 11 - resto);
            }
            return string.Concat(digitos);
        }

        public void Inserir(params object[] entidades)
        {
            // Each call has its own scope and context, and store-generated keys are written back
            // to the passed objects during SaveChanges.
            using var escopo = Services.CreateScope();
            var contexto = escopo.ServiceProvider.GetRequiredService<AgenciaVirtualContexto>();
            contexto.AddRange(entidades);
            contexto.SaveChanges();
        }

        public T Consultar<T>(Func<AgenciaVirtualContexto, T> consulta)
        {
            // The context is disposed on return, so the query must finish inside the function
            // (ToArray, SaveChanges) rather than return something deferred.
            using var escopo = Services.CreateScope();
            return consulta(escopo.ServiceProvider.GetRequiredService<AgenciaVirtualContexto>());
        }

        public UsuarioTeste CriarUsuario(int quantidadeUcs = 2, bool ativo = true)
        {
            var inscricao = Cpf();
            var consumidor = new Consumidor { Codigo = Codigo(), Nome = "Cliente " + inscricao, Inscricao = inscricao, Email = inscricao + "@exemplo.com", Telefone = "119" + inscricao.Substring(0, 8) };
            var ucs = Enumerable.Range(0, quantidadeUcs).Select(_ => new Uc { Codigo = Codigo(), CodigoConsumidor = consumidor.Codigo, Numero = "1" }).ToArray();
            var usuario = new Usuario { Id = Guid.NewGuid(), Nome = consumidor.Nome, Inscricao = inscricao, Email = consumidor.Email, Ativo = ativo, DataCadastro = DateTime.UtcNow };
            usuario.SenhaHash = new PasswordHasher<Usuario>().HashPassword(usuario, "Senha123");
            Inserir(new object[] { consumidor, usuario }.Concat(ucs).ToArray());
            return new UsuarioTeste(usuario.Email, "Senha123", inscricao, consumidor.Codigo, ucs.Select(u => u.Codigo).ToArray());
        }

        public async Task<string> Logar(string login, string senha = "Senha123")
        {
            var resposta = await Cliente().PostAsJsonAsync("/api/Auth", new { login, senha });
            return (await Ler(resposta)).GetProperty("dados").GetProperty("token").GetString();
        }

        public async Task<HttpClient> ClienteLogado(UsuarioTeste usuario)
        {
            return Cliente(await Logar(usuario.Email, usuario.Senha));
        }

        public static async Task<string> CodigoEnviado(string email)
        {
            var emails = await _servicosExternos.GetFromJsonAsync<JsonElement>("/emails?para=" + Uri.EscapeDataString(email));
            var corpo = emails.EnumerateArray().Last().GetProperty("corpo").GetString();
            return Regex.Match(corpo, @"é (\d{6})").Groups[1].Value;
        }

        public static async Task<string> TokenSocial(string email)
        {
            var resposta = await _servicosExternos.PostAsJsonAsync("/social/entrar", new { email });
            return (await Ler(resposta)).GetProperty("token").GetString();
        }

        public static async Task<JsonElement> Resposta(HttpClient cliente, string rota, object corpo = null)
        {
            // With no body the call is a GET, otherwise a POST; an HttpContent body is sent as is,
            // and anything else is serialized to JSON.
            var json = await Ler(corpo == null ? await cliente.GetAsync(rota) : await cliente.PostAsync(rota, corpo as HttpContent ?? JsonContent.Create(corpo)));
            // Failures come back as the mensagem value instead of throwing, so tests compare error
            // text with this result; a reply without sucesso makes GetProperty throw.
            return json.GetProperty(json.GetProperty("sucesso").GetBoolean() ? "dados" : "mensagem");
        }

        public static async Task<JsonElement> Ler(HttpResponseMessage resposta)
        {
            return await resposta.Content.ReadFromJsonAsync<JsonElement>();
        }
    }
}
