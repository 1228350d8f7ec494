/*
 * Tests the distributed-generation routes for a user with three UCs, where only the first is a
 * generator. The constructor seeds the plant, two monthly records, a 100% share to the second UC
 * and one invoice. Ler appends the chosen UC as codigoUc and deserializes the Resposta JSON,
 * posting corpo when one is given. The Rateio test changes stored shares, so its expectations
 * depend on the order of its calls.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Seldavio.AgenciaVirtual.BFF.Aplicacao;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Xunit;

namespace Seldavio.AgenciaVirtual.BFF.Testes
{
    [Collection("Api")]
    public class MicrogeracaoTestes
    {
        private const string G = "/api/GeracaoDistribuida/";
        private readonly long[] _ucs;
        private readonly DateOnly _mes = ExtensaoFatura.InicioDosMeses(1);
        private readonly HttpClient _cliente;

        public MicrogeracaoTestes(FabricaApi fabrica)
        {
            var usuario = fabrica.CriarUsuario(3);
            _ucs = usuario.Ucs;
            // The generator is _ucs[0] at 7.5 kW with 700 kWh injected in _mes, plus a second
            // record two years older. The invoice gives 380 kWh consumption for the same month.
            fabrica.Inserir(new UcMicrogeracao { CodigoUc = _ucs[0], PotenciaKw = 7.5m },
                new MicrogeracaoMensal { CodigoUc = _ucs[0], Referencia = _mes, EnergiaInjetadaKwh = 700 },
                new MicrogeracaoMensal { CodigoUc = _ucs[0], Referencia = _mes.AddYears(-2) },
                new MicrogeracaoRateio { CodigoUcGeradora = _ucs[0], CodigoUc = _ucs[1], Percentual = 100 },
                new Fatura { Codigo = FabricaApi.Codigo(), CodigoUc = _ucs[0], Referencia = _mes, ConsumoKwh = 380 });
            _cliente = fabrica.ClienteLogado(usuario).Result;
        }

        private async Task<T> Ler<T>(string rota, object corpo = null, int uc = 0)
        {
            // uc is an index into _ucs, not a UC code; 0 selects the generator.
            return (await FabricaApi.Resposta(_cliente, $"{G}{rota}?codigoUc={_ucs[uc]}", corpo)).Deserialize<T>(JsonSerializerOptions.Web);
        }

        [Fact]
        public async Task DadosDaUsina()
        {
            Assert.Equal(7.5m, (await Ler<UcMicrogeracao>("RecuperarDadosGeracaoDistribuida")).PotenciaKw);
            // _ucs[1] only receives a share and has no plant of its own, so a message is expected
            // instead of data.
            Assert.Contains("não possui", await Ler<string>("RecuperarDadosGeracaoDistribuida", uc: 1));
        }

        [Fact]
        public async Task Historicos()
        {
            // Single() requires that the two-year-old record is not returned, leaving only the
            // _mes record.
            Assert.Equal((700, 380), ((await Ler<RetornoDadosHistoricoGeracaoCanais>("RecuperarDadosHistoricoGeracao")).Geracao.Single().EnergiaInjetadaKwh, (await Ler<RetornoDadosHistoricoGeracaoConsumoCanais>("BuscaDadosHistoricoGeracaoConsumo")).Consumo.Single().ConsumoKwh));
        }

        [Fact]
        public async Task Rateio()
        {
            var troca = await Ler<UcTrMicrogeracao>("RecuperarNovaTrocaMicrogeracao");
            // Adding 20% for _ucs[2] beside the existing 100% makes 120%, which must be refused
            // with a message mentioning 100%.
            troca.Rateio.Add(new MicrogeracaoRateio { CodigoUc = _ucs[2], Percentual = 20 });
            Assert.Contains("100%", await Ler<string>("SalvarTrocaMicrogeracao", troca));
            // Lowering the first share to 80 brings the sum to exactly 100, so this save is
            // accepted.
            troca.Rateio[0].Percentual = 80;
            await Ler<object>("SalvarTrocaMicrogeracao", troca);

            // The re-read is expected in insertion order: 80 then 20.
            Assert.Equal(new[] { 80m, 20m }, (await Ler<UcTrMicrogeracao>("RecuperarNovaTrocaMicrogeracao")).Rateio.Select(r => r.Percentual));
        }

        [Fact]
        public async Task Proprietario()
        {
            Assert.Equal(_ucs[2], (await Ler<DadosUcConsumidor>("BuscarProprietarioUC", uc: 2)).Uc.Codigo);
        }

        [Fact]
        public async Task Informativo()
        {
            // The posted report is expected to contain the period as yyyy-MM. A month without data
            // is then refused with a message mentioning the period.
            Assert.Contains($"periodo = {_mes:yyyy-MM}", await (await _cliente.PostAsJsonAsync(G + "InformativoMicrogeracao", new { codigoUc = _ucs[0], periodo = _mes })).Content.ReadAsStringAsync());
            Assert.Equal(_mes, (await Ler<RetDadosInformativoMicrogeracaoDTO>("DadosInformativoMicrogeracao")).Periodos[0]);
            Assert.Contains("período", await Ler<string>("InformativoMicrogeracao", new { codigoUc = _ucs[0], periodo = _mes.AddMonths(-1) }));
        }
    }
}
