/*
 * Covers the generic service routes: power outage, pole removal, other chargeable services,
 * call-recording copies, voltage levels and listings of requested services. The constructor makes
 * sure service types 1–4 exist. Inserir writes service records with a chosen age, parent and
 * status, so the listing tests can predict order and filtering. Ler and Protocolos turn responses
 * back into records or protocol lists. Chamar is internal static so ServicosTecnicosTestes can
 * reuse it.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.Enums;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Xunit;

namespace Seldavio.AgenciaVirtual.BFF.Testes
{
    [Collection("Api")]
    public class ServicosTestes
    {
        private readonly FabricaApi _fabrica;
        private readonly UsuarioTeste _u;
        private readonly HttpClient _c;

        public ServicosTestes(FabricaApi fabrica)
        {
            _fabrica = fabrica;
            _u = fabrica.CriarUsuario(2);
            _c = fabrica.ClienteLogado(_u).Result;
            // Inserts only the types 1–4 not yet in the shared database, so a second test class
            // does not hit duplicate keys.
            _fabrica.Inserir(Enumerable.Range(1, 4).Where(c => _fabrica.Consultar(x => x.TipoServico.Find(c)) == null).Select(c => new TipoServico { Codigo = c, Descricao = "Tipo " + c }).ToArray());
        }

        internal static async Task<JsonElement> Chamar(HttpClient cliente, string rota, object corpo = null)
        {
            return await FabricaApi.Resposta(cliente, "/api/Servicos/" + rota, corpo);
        }

        private Atendimento Ler(JsonElement protocolo)
        {
            return _fabrica.Consultar(c => c.Atendimento.Find(protocolo.GetInt32()));
        }

        private int Inserir(long? uc, int? consumidor, int dias, int tipo = 1, int? pai = null, SituacaoAtendimento situacao = SituacaoAtendimento.Aberto)
        {
            // DataAbertura is now minus dias in UTC, so a larger dias sorts as older in the
            // listings.
            var atendimento = new Atendimento { CodigoUc = uc, CodigoConsumidor = consumidor, CodigoTipoServico = tipo, DataAbertura = DateTime.UtcNow.AddDays(-dias), Situacao = situacao, AtendimentoPai = pai };
            _fabrica.Inserir(atendimento);
            // The Id is read after insertion, once the database has assigned it.
            return atendimento.Id;
        }

        private static int[] Protocolos(JsonElement servicos)
        {
            return servicos.EnumerateArray().Select(s => s.GetProperty("protocolo").GetInt32()).ToArray();
        }

        [Fact]
        public async Task FaltaDeEnergiaDaUcOuDoEndereco()
        {
            var anonimo = _fabrica.Cliente();
            var endereco = new { codigoMunicipio = 1, codigoRua = 7 };

            var comUc = Ler(await Chamar(_c, "FaltaEnergia", new { codigoUc = _u.Ucs[0] }));

            // An anonymous call without the recaptcha header gets the robot message; the header is
            // added only afterwards.
            Assert.Equal("Confirme que você não é um robô.", (await Chamar(anonimo, "FaltaEnergiaSemUc", endereco)).GetString());
            anonimo.DefaultRequestHeaders.Add("TokenRecaptcha", "ok");
            // A logged-in request records the UC, consumer and type 1. An anonymous one with an
            // empty body is refused, and one with an address records street 7.
            Assert.Equal((_u.Ucs[0], _u.Ucs[0], _u.CodigoConsumidor, 1, "Informe o endereço sem energia.", 7), ((await Chamar(_c, "DadosFaltaEnergia")).GetProperty("ucs")[0].GetProperty("codigo").GetInt64(), comUc.CodigoUc.Value, comUc.CodigoConsumidor.Value, comUc.CodigoTipoServico, (await Chamar(anonimo, "FaltaEnergiaSemUc", new { })).GetString(), Ler(await Chamar(anonimo, "FaltaEnergiaSemUc", endereco)).CodigoRua));
        }

        [Fact]
        public async Task PosteAbertoApareceNaHome()
        {
            // A finished type-2 record for the same UC, which must not be listed on the home
            // screen.
            Inserir(_u.Ucs[0], _u.CodigoConsumidor, 3, 2, null, SituacaoAtendimento.Concluido);

            // Only the pole request just made is expected in the home list.
            Assert.Equal(new[] { (await Chamar(_c, "RemocaoRecolocacaoDePoste", new { codigoUc = _u.Ucs[0] })).GetInt32() }, Protocolos((await Chamar(_c, "DadosMsgRemocaoPostesAv")).GetProperty("solicitacoes")));
        }

        [Fact]
        public async Task ServicosSolicitadosDoUsuarioFiltradosEFilhos()
        {
            var antigo = Inserir(_u.Ucs[0], _u.CodigoConsumidor, 30, 1, null, SituacaoAtendimento.Concluido);
            var recente = Inserir(_u.Ucs[1], _u.CodigoConsumidor, 1);
            var filho = Inserir(null, _u.CodigoConsumidor, 0, 1, antigo);
            Inserir(null, null, 0, 1, antigo);
            // Besides the three tracked records, this adds a child with neither UC nor consumer
            // and a record on another user's UC; neither may appear in this user's lists.
            Inserir(_fabrica.CriarUsuario(1).Ucs[0], null, 0);

            var home = await Chamar(_c, "RecuperarServicosSolicitadosHome");

            // Newest first: filho opened today, recente one day back, antigo thirty days back.
            Assert.Equal(new[] { filho, recente, antigo }, Protocolos(home));
            Assert.NotNull(home[0].GetProperty("servico").GetString());
            Assert.Equal(new[] { antigo }, Protocolos((await Chamar(_c, $"RecuperarServicosSolicitados?codigoUc={_u.Ucs[0]}")).GetProperty("servicos")));
            // With situacao=1 and dataFinal set to yesterday, only recente is expected.
            Assert.Equal(new[] { recente }, Protocolos((await Chamar(_c, $"RecuperarServicosSolicitados?situacao=1&dataFinal={DateTime.Now.AddDays(-1):yyyy-MM-dd}")).GetProperty("servicos")));
            // Of antigo's two children, only the one with the user's consumer code is returned.
            Assert.Equal(new[] { filho }, Protocolos((await Chamar(_c, $"RecuperarAtendimentosFilho/0/{antigo}")).GetProperty("servicos")));
        }

        [Fact]
        public async Task OutrosServicosSoCobraveis()
        {
            var cobravel = new TipoServico { Codigo = FabricaApi.Codigo(), Cobravel = true, Valor = 30.5m };
            _fabrica.Inserir(cobravel);

            var dados = await Chamar(_c, $"DadosSolicitarOutrosServicos?codigoUc={_u.Ucs[0]}");
            var pedido = await Chamar(_c, "SolicitarOutrosServicos", new { codigoUc = _u.Ucs[0], codigoTipoServico = cobravel.Codigo });

            Assert.Contains(cobravel.Codigo, dados.GetProperty("servicos").EnumerateArray().Select(s => s.GetProperty("codigo").GetInt32()));
            // Without a UC, a request for type 1 must fail with the not-found message.
            Assert.Equal((_u.Ucs[0], 30.5m, cobravel.Codigo, "Serviço não encontrado."), (dados.GetProperty("uc").GetProperty("codigo").GetInt64(), pedido.GetProperty("valor").GetDecimal(), Ler(pedido.GetProperty("protocolo")).CodigoTipoServico, (await Chamar(_c, "SolicitarOutrosServicos", new { codigoTipoServico = 1 })).GetString()));
        }

        [Fact]
        public async Task CopiaDeGravacaoEFilhaDaLigacaoDoUsuario()
        {
            var ligacao = Inserir(_u.Ucs[0], _u.CodigoConsumidor, 2);
            var copia = Ler((await Chamar(_c, "SolicitarCopiaGravacaoTelefonica", new { protocoloLigacao = ligacao })).GetProperty("protocolo"));

            // The copy is a type-4 child of the user's call. A call record with no UC or consumer
            // counts as not found.
            Assert.Equal((ligacao, 4, "Protocolo da ligação não encontrado."), (copia.AtendimentoPai.Value, copia.CodigoTipoServico, (await Chamar(_c, "SolicitarCopiaGravacaoTelefonica", new { protocoloLigacao = Inserir(null, null, 2) })).GetString()));
        }

        [Fact]
        public async Task NiveisDeTensaoRegistraAtendimento()
        {
            var atendimento = Ler(await Chamar(_c, "NiveisDeTensao", new { codigoUc = _u.Ucs[0] }));
            Assert.Equal((_u.Ucs[0], 3), (atendimento.CodigoUc.Value, atendimento.CodigoTipoServico));
        }

        [Fact]
        public async Task HistoricoTrazAsUltimasDaUc()
        {
            // Records opened 3, 1 and 2 days ago. With qtdServicos=2, the expected result is the
            // two newest, ids[1] then ids[2].
            var ids = new[] { 3, 1, 2 }.Select(d => Inserir(_u.Ucs[0], _u.CodigoConsumidor, d)).ToArray();

            Assert.Equal(new[] { ids[1], ids[2] }, Protocolos((await FabricaApi.Resposta(_c, $"/api/HistoricoSolicitacoes/GetHistoricoSolicitacoes?qtdServicos=2&codigoUc={_u.Ucs[0]}")).GetProperty("servicos")));
        }
    }
}
