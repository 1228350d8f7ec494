using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Xunit;

namespace Seldavio.AgenciaVirtual.BFF.Testes
{
    [Collection("Api")]
    public class FaleConoscoTestes
    {
        private readonly FabricaApi _fabrica;

        public FaleConoscoTestes(FabricaApi fabrica)
        {
            _fabrica = fabrica;
        }

        private static async Task<JsonElement> Enviar(HttpClient cliente, string rota, object corpo)
        {
            return await FabricaApi.Ler(await cliente.PostAsJsonAsync("/api/" + rota, corpo));
        }

        private int[] Tipos(UsuarioTeste u)
        {
            return _fabrica.Consultar(c => c.Atendimento.Where(a => a.CodigoConsumidor == u.CodigoConsumidor).OrderBy(a => a.Id).Select(a => a.CodigoTipoServico).ToArray());
        }

        [Theory]
        [InlineData("FaleConosco")]
        [InlineData("FaleConoscoBff")]
        public async Task ContatoRegistraCadaTipo(string area)
        {
            var u = _fabrica.CriarUsuario(1);
            var c = await _fabrica.ClienteLogado(u);

            foreach (var rota in new[] { "Duvida", "Reclamacao", "Sugestao", "Elogio" })
            {
                Assert.True((await Enviar(c, area + "/" + rota, new { codigoUc = u.Ucs[0], mensagem = rota })).GetProperty("sucesso").GetBoolean());
            }

            var reclamacao = _fabrica.Consultar(x => x.Atendimento.Single(a => a.CodigoConsumidor == u.CodigoConsumidor && a.CodigoUc == u.Ucs[0]));
            Assert.Equal(new[] { 11, 12, 13, 14 }, Tipos(u));
            Assert.Equal((12, "Reclamacao"), (reclamacao.CodigoTipoServico, reclamacao.Observacao));
        }

        [Fact]
        public async Task DadosDaUcDoFormularioDoApp()
        {
            var u = _fabrica.CriarUsuario(1);
            var dados = (await FabricaApi.Ler(await (await _fabrica.ClienteLogado(u)).GetAsync("/api/FaleConoscoBff/BuscarDadosUcFaleConosco/" + u.Ucs[0]))).GetProperty("dados");

            Assert.Equal(u.Ucs[0], dados.GetProperty("uc").GetProperty("codigo").GetInt64());
            Assert.Equal(u.Inscricao, dados.GetProperty("consumidor").GetProperty("inscricao").GetString());
        }

        [Fact]
        public async Task DenunciaDepoisEAntesDoLogin()
        {
            var u = _fabrica.CriarUsuario(1);
            var c = await _fabrica.ClienteLogado(u);
            var anonimo = _fabrica.Cliente();
            anonimo.DefaultRequestHeaders.Add("TokenRecaptcha", "ok");

            var logado = await Enviar(c, "DenunciaIrregularidade/SalvarDenunciaIrregularidade", new { codigoRua = 5, observacao = "desvio" });
            var antes = await Enviar(anonimo, "DenunciaIrregularidade/SalvarDenunciaIrregularidadeAntesLogin", new { inscricao = u.Inscricao, codigoRua = 6 });
            var dados = await FabricaApi.Ler(await c.GetAsync("/api/DenunciaIrregularidade/DadosGerarDenunciaIrregularidadePosLogin?codigoUc=" + u.Ucs[0]));
            var numero = (JsonElement r) => r.GetProperty("dados").GetProperty("numeroAtendimento").GetInt32();

            Assert.Equal(new[] { 15, 15 }, Tipos(u));
            Assert.All(new[] { logado, antes }, r => Assert.Equal(u.CodigoConsumidor, _fabrica.Consultar(x => x.Atendimento.Find(numero(r)).CodigoConsumidor)));
            Assert.Equal(u.Ucs[0], dados.GetProperty("dados").GetProperty("uc").GetProperty("codigo").GetInt64());
        }

        [Fact]
        public async Task SolicitacaoDeFornecimentoExigeNomeTelefoneEEndereco()
        {
            var u = _fabrica.CriarUsuario(0);
            var c = await _fabrica.ClienteLogado(u);

            var incompleta = await Enviar(c, "SolicitacaoDeFornecimento", new { nome = "Ana", codigoMunicipio = 1 });
            await Enviar(c, "SolicitacaoDeFornecimento", new { nome = "Ana", telefone = "11999", codigoMunicipio = 1, codigoRua = 2, numero = "10" });

            Assert.Equal("Informe nome, telefone e endereço da ligação.", incompleta.GetProperty("mensagem").GetString());
            Assert.Equal(new[] { 16 }, Tipos(u));
        }
    }
}
