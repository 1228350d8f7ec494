/*
 * Drives the chatbot API with a token from /api/Auth/ChatBot that names the user's inscrição and
 * one UC. That UC is seeded for each test with Cortada set and one invoice of 10 carrying a pix
 * code. Bot returns the dados part as text, so most checks look for fragments of JSON, and Tipos
 * reads the service types of the attendances opened for the UC.
 */
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Xunit;
using static Seldavio.AgenciaVirtual.BFF.Testes.FabricaApi;

namespace Seldavio.AgenciaVirtual.BFF.Testes
{
    [Collection("Api")]
    public class ChatBotTestes
    {
        private readonly FabricaApi _fabrica;
        private readonly UsuarioTeste _u;
        private readonly long _uc = Codigo();
        private readonly int _f = Codigo();
        private readonly HttpClient _c;

        public ChatBotTestes(FabricaApi fabrica)
        {
            _fabrica = fabrica;
            // Created with no UCs: the constructor adds the single UC itself, so its code and
            // Cortada state are known.
            _u = fabrica.CriarUsuario(0);
            fabrica.Inserir(new Uc { Codigo = _uc, CodigoConsumidor = _u.CodigoConsumidor, Cortada = true }, new Fatura { Codigo = _f, CodigoUc = _uc, Valor = 10, Pix = "pix" });
            _c = fabrica.Cliente(Resposta(fabrica.Cliente(), "/api/Auth/ChatBot", new { inscricao = _u.Inscricao, codigoUc = _uc }).Result.GetProperty("token").GetString());
        }

        private async Task<string> Bot(string rota, object corpo = null)
        {
            return (await Resposta(_c, "/api/AtendChatBot/" + rota, corpo)).ToString();
        }

        private int[] Tipos()
        {
            return _fabrica.Consultar(x => x.Atendimento.Where(a => a.CodigoUc == _uc).Select(a => a.CodigoTipoServico).OrderBy(t => t).ToArray());
        }

        [Fact]
        public async Task UcsPeloFone()
        {
            // The phone is changed through a normal user login. The chatbot must then find the UC
            // from the same digits written as "11-9…", so punctuation can't matter to the lookup;
            // the trailing comma keeps a longer code from matching.
            await Resposta(await _fabrica.ClienteLogado(_u), "/api/UcMobile/TrocarTelefoneMobile", new { codigoUc = _uc, telefone = "(11) 9" + _u.Inscricao[..8] });
            Assert.Contains($"\"codigoUc\":{_uc},", await Bot("RecuperarUCsPeloFone?fone=11-9" + _u.Inscricao[..8]));
        }

        [Fact]
        public async Task UcEDebitos()
        {
            // codigoConsumidor=0 still has to return this UC's data, so the UC code alone selects
            // it.
            var q = $"?codigoUc={_uc}&codigoConsumidor=0";

            Assert.Contains(_u.Inscricao, await Bot("RecuperarDadosUC" + q));
            Assert.Contains($"\"codigoFatura\":{_f},", await Bot("RecuperarDadosDebitos" + q));
            Assert.Equal("{\"quantidadeFaturas\":1,\"valorTotal\":10.0}", await Bot("RecuperarDadosTotalDebitos" + q));
            Assert.EndsWith("codigoFatura=" + _f, await Bot("RecuperarUltimaFaturaUc" + q));
        }

        [Fact]
        public async Task SegundaViaEPix()
        {
            var q = $"?codigoUc={_uc}&codigoFatura={_f}";

            Assert.Contains(q + "\"", await Bot("RecuperarDadosSegundaVia" + q));
            Assert.Contains("\"pix\":\"pix\"", await Bot("RecuperarDadosPix" + q));
        }

        [Fact]
        public async Task AutoLeitura()
        {
            await Bot("InformarAutoLeitura", new { codigoUc = _uc, leitura = 50 });

            Assert.Contains("\"valor\":50.0", await Bot("RecuperaDadosInformarAutoLeitura?codigoUc=" + _uc));
        }

        [Fact]
        public async Task Religacao()
        {
            Assert.Matches("cortada\":true.*valorTotal\":10.0}", await Bot("RecuperarDadosParaReligacao?codigoUc=" + _uc));
            await Bot("GerarReligacao", new { codigoUc = _uc });
            // Reconnection opens exactly one attendance for the UC, of type 24.
            Assert.Equal(new[] { 24 }, Tipos());
        }

        [Fact]
        public async Task FaltaEnergiaEIluminacao()
        {
            await Bot("InformarFaltaEnergia", new { codigoUc = _uc });
            await Bot("InformarServicoIluminacaoPublica", new { codigoUc = _uc });

            // Tipos sorts, so [1, 22] holds whichever of the two attendances was saved first.
            Assert.Equal(new[] { 1, 22 }, Tipos());
        }

        [Fact]
        public async Task LinkDePagamento()
        {
            _fabrica.Inserir(new ParamComOutros { UrlPoliticaPrivacidade = "https://p" });

            // Here the value has two decimals, 10.00, unlike the 10.0 in the JSON answers.
            Assert.EndsWith($"?codigoUc={_uc}&faturas={_f}&valor=10.00", await Bot("RecuperarLinkPagtoFlexpag", new { codigoUc = _uc }));
        }
    }
}
