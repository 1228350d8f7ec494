/*
 * Exercises the mobile invoice, consumption-history and bill-simulation routes against seeded data
 * for one logged-in user. The constructor seeds three invoices and tags the first UC. Every test
 * reads through Dados, which prefixes /api/ and deserializes the Resposta JSON with web options,
 * and Mobile builds FaturaMobile/{rota}/{uc}/{resto} paths on top of it. The expected figures come
 * from the seed, so changing one invoice value or consumption shifts several assertions at once.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Xunit;
using static Seldavio.AgenciaVirtual.BFF.Testes.FabricaApi;

namespace Seldavio.AgenciaVirtual.BFF.Testes
{
    [Collection("Api")]
    public class FaturasMobileTestes
    {
        /// <summary>
        /// First day of the current month: on the 17th, AddDays(1 - 17) moves back 16 days to the
        /// 1st.
        /// </summary>
        private static readonly DateOnly Mes = DateOnly.FromDateTime(DateTime.Today.AddDays(1 - DateTime.Today.Day));
        private readonly FabricaApi _fabrica;
        private readonly UsuarioTeste _u;
        private readonly long _uc;
        /// <summary>
        /// _f is the code of the one unpaid invoice and _c the tariff class put on the UC; both are
        /// fresh values from Codigo().
        /// </summary>
        private readonly int _f = Codigo(), _c = Codigo();
        private readonly HttpClient _cliente;

        public FaturasMobileTestes(FabricaApi fabrica)
        {
            _fabrica = fabrica;
            _u = fabrica.CriarUsuario(2);
            _uc = _u.Ucs[0];
            // Seeds three invoices of 50 each. Index 0 is a year back, paid, with 100 kWh. Index 1
            // is this month, paid, with 200 kWh. Index 2 (_f) is this month, unpaid, with 300 kWh.
            // The open total of 50, the 600 kWh sum and the 200 kWh average all come from these
            // rows.
            fabrica.Inserir(new[] { 12, 0, 0 }.Select((m, i) => new Fatura { Codigo = i > 1 ? _f : Codigo(), CodigoUc = _uc, Referencia = Mes.AddMonths(-m), DataPagamento = i > 1 ? null : Mes, Valor = 50, ConsumoKwh = 100 * i + 100, CodigoBarras = "cb" }).ToArray());
            // Only the first UC gets measurement type QH and class _c. MedicaoQh relies on this to
            // expect true then false, and the simulation relies on it to find the tariff and ICMS
            // rows keyed by _c.
            fabrica.Consultar(c => c.Uc.Where(u => u.Codigo == _uc).ExecuteUpdate(s => s.SetProperty(u => u.TipoMedicao, "QH").SetProperty(u => u.CodigoClasse, _c)));
            // Blocks on the login because a constructor cannot await.
            _cliente = fabrica.ClienteLogado(_u).Result;
        }

        private async Task<T> Dados<T>(string url, object corpo = null)
        {
            return (await Resposta(_cliente, "/api/" + url, corpo)).Deserialize<T>(JsonSerializerOptions.Web);
        }

        /// <summary>
        /// A null resto interpolates as empty, so the path ends in a slash, e.g.
        /// FaturaMobile/RecuperarFaturasAbertasMobile/{uc}/.
        /// </summary>
        private Task<T> Mobile<T>(string rota, object resto = null)
        {
            return Dados<T>($"FaturaMobile/{rota}/{_uc}/{resto}");
        }

        [Fact]
        public async Task FaturasPorAnosAbertasEHistorico()
        {
            Assert.Equal((2, 50m, 600), ((await Mobile<Fatura[]>("RecuperarFaturasPorAnoMobile", 1)).Length, (await Mobile<FaturasEmAbertoDTO>("RecuperarFaturasAbertasMobile")).ValorTotal, (await Mobile<Fatura[]>("RecuperarHistoricoFaturaConsumoPorAnos", 2)).Sum(h => h.ConsumoKwh)));
        }

        [Fact]
        public async Task CodigoDeBarraEPdfs()
        {
            // The extra segment is a debit type followed by the invoice code. Fatura returns the
            // stored barcode cb, while 7 is expected to be refused with a message.
            Assert.Equal(("cb", "Tipo de débito inválido."), ((await Mobile<Fatura>("RecuperarCodigoDeBarraMobile", "Fatura/" + _f)).CodigoBarras, await Mobile<string>("RecuperarCodigoDeBarraMobile", "7/" + _f)));
            Assert.Contains("Relatorio: Fatura", Encoding.ASCII.GetString(await Mobile<byte[]>("RecuperarPdfFaturaMobile", _f)));
            Assert.Contains("Relatorio: CodigoBarrasFatura", Encoding.ASCII.GetString(await Mobile<byte[]>("RecuperarPdfBarraMobile", _f)));
        }

        [Fact]
        public void MedicaoQh()
        {
            // Synchronous test that waits on each call with .Result inside Select. The order
            // follows _u.Ucs, so only the first, QH-tagged UC yields true.
            Assert.Equal(new[] { true, false }, _u.Ucs.Select(uc => Dados<bool>("FaturaMobile/VerificaTipoMedQh?codigoUc=" + uc).Result));
        }

        [Fact]
        public async Task HistoricoDeConsumoSoDoConsumidorDaUc()
        {
            var url = $"HistoricoConsumo/GetHistoricoDeConsumo/2/{_uc}/";

            // MediaConsumo 200 is (100 + 200 + 300) / 3. A random consumer code for the same UC
            // must get the ownership message instead.
            Assert.Equal((200d, "UC não pertence ao consumidor informado."), ((await Dados<RetDadosInfoConsumoHistorico>(url + _u.CodigoConsumidor)).MediaConsumo, await Dados<string>(url + Codigo())));
        }

        [Fact]
        public async Task SimulacaoComTarifaBandeiraEImpostos()
        {
            int b = Codigo(), e = Codigo();
            // Deletes the monthly flag for Mes and the PIS/COFINS row stored under
            // DateOnly.MaxValue, so leftovers from other tests in the shared Api collection cannot
            // add a second rate. The summed row count it returns is not used.
            int Limpar() => _fabrica.Consultar(c => c.BandeiraTarifariaMensal.Where(m => m.Mes == Mes).ExecuteDelete() + c.AliquotaPisCofins.Where(a => a.Mes == DateOnly.MaxValue).ExecuteDelete());
            Limpar();
            // One code b keys the tariff, flag and ICMS rows. Tariff 0.8 plus flag 0.05 gives the
            // 0.85 total, and the 1000 W equipment supplies the consumption.
            _fabrica.Inserir(new Tarifa { Codigo = b, CodigoClasse = _c, Valor = 0.8m, DataVigencia = Mes }, new BandeiraTarifaria { Codigo = b, Nome = "B" + b, ValorAdicional = 0.05m }, new BandeiraTarifariaMensal { Mes = Mes, CodigoBandeira = b },
                new AliquotaIcms { Codigo = b, CodigoClasse = _c, Percentual = 18 }, new AliquotaPisCofins { Mes = DateOnly.MaxValue, Pis = 1, Cofins = 6 }, new Equipamento { Codigo = e, Potencia = 1000 });
            var s = "SimulacaoFaturamento/SimularFaturamento";
            var dados = await Dados<RetDadosSimularFaturamentoDTO>("SimulacaoFaturamento/DadosSimularFaturamento?codigoUc=" + _uc);
            var r = await Dados<RetSimularFaturamentoDTO>(s, new { codigoUc = _uc, equipamentos = new[] { new { codigoEquipamento = e, quantidade = 2, horasDia = 5, dias = 30 } } });
            var semConsumo = await Dados<string>(s, new { codigoUc = _uc });
            // Cleanup runs before the assertions, so a failing assertion does not leave these rows
            // behind.
            Limpar();

            // Worked figures: 2 × 1000 W × 5 h × 30 days = 300 kWh, and 300 × 0.85 = 255. The
            // expected taxes are 18%, 1% and 6% of the 340 total: 61.2 + 3.4 + 20.4 = 85, and 255
            // + 85 = 340.
            Assert.Equal((0.85m, 18m, 300m, 61.2m, 3.4m, 20.4m, 340m, "Informe o consumo em kWh ou os equipamentos."), (dados.Tarifa.Total, dados.AliquotaIcms, r.ConsumoKwh, r.ValorIcms, r.ValorPis, r.ValorCofins, r.ValorTotal, semConsumo));
        }
    }
}
