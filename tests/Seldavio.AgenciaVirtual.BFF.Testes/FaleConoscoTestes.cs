/*
 * Checks the contact routes, irregularity reports and supply requests through the attendance rows
 * they save for the test user's consumer; Tipos lists the service types of those rows in Id order.
 */
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Xunit;
using static Seldavio.AgenciaVirtual.BFF.Testes.FabricaApi;

namespace Seldavio.AgenciaVirtual.BFF.Testes
{
    [Collection("Api")]
    public class FaleConoscoTestes
    {
        private readonly FabricaApi _fabrica;
        private readonly UsuarioTeste _u;
        private readonly HttpClient _c;

        public FaleConoscoTestes(FabricaApi fabrica)
        {
            _fabrica = fabrica;
            _u = fabrica.CriarUsuario(1);
            _c = fabrica.ClienteLogado(_u).Result;
        }

        private int[] Tipos()
        {
            return _fabrica.Consultar(c => c.Atendimento.Where(a => a.CodigoConsumidor == _u.CodigoConsumidor).OrderBy(a => a.Id).Select(a => a.CodigoTipoServico).ToArray());
        }

        /// <summary>
        /// Runs once for each of the two controllers, and each run has a new user from the
        /// constructor.
        /// </summary>
        [Theory]
        [InlineData("FaleConosco")]
        [InlineData("FaleConoscoBff")]
        public async Task ContatoRegistraCadaTipo(string area)
        {
            foreach (var rota in new[] { "Duvida", "Reclamacao", "Sugestao", "Elogio" })
            {
                // Each contact succeeds with null dados.
                Assert.Equal(JsonValueKind.Null, (await Resposta(_c, $"/api/{area}/{rota}", new { codigoUc = _u.Ucs[0], mensagem = rota })).ValueKind);
            }

            // Single expects only the complaint to be stored with the UC code; it fails if any
            // other contact is too.
            var reclamacao = _fabrica.Consultar(x => x.Atendimento.Single(a => a.CodigoConsumidor == _u.CodigoConsumidor && a.CodigoUc == _u.Ucs[0]));
            // Types 11 to 14 follow the call order Duvida, Reclamacao, Sugestao, Elogio.
            Assert.Equal(new[] { 11, 12, 13, 14 }, Tipos());
            Assert.Equal((12, "Reclamacao"), (reclamacao.CodigoTipoServico, reclamacao.Observacao));
        }

        [Fact]
        public async Task DadosDaUcDoFormularioDoApp()
        {
            var dados = await Resposta(_c, "/api/FaleConoscoBff/BuscarDadosUcFaleConosco/" + _u.Ucs[0]);

            Assert.Equal((_u.Ucs[0], _u.Inscricao), (dados.GetProperty("uc").GetProperty("codigo").GetInt64(), dados.GetProperty("consumidor").GetProperty("inscricao").GetString()));
        }

        [Fact]
        public async Task DenunciaDepoisEAntesDoLogin()
        {
            var anonimo = _fabrica.Cliente();
            anonimo.DefaultRequestHeaders.Add("TokenRecaptcha", "ok");
            var logado = await Resposta(_c, "/api/DenunciaIrregularidade/SalvarDenunciaIrregularidade", new { codigoRua = 5, observacao = "desvio" });
            // The inscrição is sent with a dot after its third digit, and the report must still
            // land on the user's consumer.
            var antes = await Resposta(anonimo, "/api/DenunciaIrregularidade/SalvarDenunciaIrregularidadeAntesLogin", new { inscricao = _u.Inscricao[..3] + "." + _u.Inscricao[3..], codigoRua = 6 });

            Assert.Equal(new[] { 15, 15 }, Tipos());
            // numeroAtendimento is the attendance key, so Find loads each saved row.
            Assert.All(new[] { logado, antes }, r => Assert.Equal(_u.CodigoConsumidor, _fabrica.Consultar(x => x.Atendimento.Find(r.GetProperty("numeroAtendimento").GetInt32()).CodigoConsumidor)));
            Assert.Equal(_u.Ucs[0], (await Resposta(_c, "/api/DenunciaIrregularidade/DadosGerarDenunciaIrregularidadePosLogin?codigoUc=" + _u.Ucs[0])).GetProperty("uc").GetProperty("codigo").GetInt64());
        }

        [Fact]
        public async Task SolicitacaoDeFornecimentoExigeNomeTelefoneEEndereco()
        {
            // Without telefone and a street, the request is refused with this message and nothing
            // is saved, as the single type 16 below shows.
            Assert.Equal("Informe nome, telefone e endereço da ligação.", (await Resposta(_c, "/api/SolicitacaoDeFornecimento", new { nome = "Ana", codigoMunicipio = 1 })).GetString());
            await Resposta(_c, "/api/SolicitacaoDeFornecimento", new { nome = "Ana", telefone = "11999", codigoMunicipio = 1, codigoRua = 2, numero = "10" });
            Assert.Equal(new[] { 16 }, Tipos());
        }
    }
}
