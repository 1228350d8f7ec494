/*
 * End-to-end API tests for a consumer unit's mobile, outage, reading-calendar and
 * continuity-indicator endpoints. Each test gets a fresh instance, so the constructor seeds a user
 * and one unit through the shared FabricaApi, then logs that user in. The unit's code also serves
 * as its municipality, billing-group and conjunto codes, which lets each test insert related rows
 * keyed to this unit alone. Requests go through Texto, which returns the raw JSON text so tests
 * can match it as a string or with a regex.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Xunit;
using static Seldavio.AgenciaVirtual.BFF.Testes.FabricaApi;

namespace Seldavio.AgenciaVirtual.BFF.Testes
{
    [Collection("Api")]
    public class UcMobileTestes
    {
        private readonly FabricaApi _fabrica;
        private readonly long _uc;
        private readonly HttpClient _cliente;

        /// <summary>
        /// Blocks on .Result because constructors cannot await. The TokenRecaptcha header is added
        /// once here and then sent with every request made by this client.
        /// </summary>
        public UcMobileTestes(FabricaApi fabrica)
        {
            _fabrica = fabrica;
            var usuario = fabrica.CriarUsuario(0);
            _uc = Codigo();
            // The casts reuse the unit code as its municipality, group and conjunto codes; later
            // tests key their inserted rows to (int)_uc so that they match this unit.
            fabrica.Inserir(new Uc { Codigo = _uc, CodigoConsumidor = usuario.CodigoConsumidor, CodigoMunicipio = (int)_uc, CodigoGrupoFaturamento = (int)_uc, CodigoConjunto = (int)_uc });
            _cliente = fabrica.ClienteLogado(usuario).Result;
            _cliente.DefaultRequestHeaders.Add("TokenRecaptcha", "1");
        }

        /// <summary>
        /// Hands corpo, which is null when omitted, to FabricaApi.Resposta and returns GetRawText,
        /// so a JSON string keeps its quotes; the exact-match asserts below rely on this.
        /// </summary>
        private async Task<string> Texto(string rota, object corpo = null)
        {
            return (await Resposta(_cliente, "/api/" + rota, corpo)).GetRawText();
        }

        [Fact]
        public async Task PainelComFaturasEServicosEmAberto()
        {
            _fabrica.Inserir(new Fatura { Codigo = Codigo(), CodigoUc = _uc, Referencia = new DateOnly(2026, 1, 1), Valor = 98.3m }, new Atendimento { CodigoUc = _uc, CodigoTipoServico = 1 });

            // The regex needs valorTotal to come before servicosEmAberto, and the services array
            // must open with an object, meaning the inserted service request is listed.
            Assert.Matches("\"valorTotal\":98.3.*\"servicosEmAberto\":\\[{", await Texto($"UcMobile/RecuperarDashBoardUcLogada/{_uc}"));
        }

        [Fact]
        public async Task TrocaTelefoneEEmailEEnviaEmail()
        {
            await Texto("UcMobile/TrocarTelefoneMobile", new { codigoUc = _uc, telefone = "1199" });
            await Texto("UcMobile/TrocarEmailMobile", new { codigoUc = _uc, email = $"{_uc}@app.com" });
            await Texto("UcMobile/EnviarEmailMobile", new { codigoUc = _uc, email = $"{_uc}@app.com", assunto = "Oi" });

            Assert.Matches($"\"email\":\"{_uc}@app.com\",\"telefone\":\"1199\"", await Texto($"UcMobile/RecuperarDashBoardUcLogada/{_uc}"));
            Assert.Contains("Oi", await new HttpClient().GetStringAsync($"http://127.0.0.1:5100/emails?para={_uc}@app.com"));
        }

        [Fact]
        public async Task AutoleituraEIluminacaoPublicaDoApp()
        {
            Assert.Contains("protocolo", await Texto("UcMobile/SalvarAutoLeituraMobile", new { codigoUc = _uc, leitura = 10, foto = new byte[2] }));
            // Runs after the reading of 10 is saved, so 5 is below the last reading and the
            // endpoint answers with the quoted error text instead of a protocol.
            Assert.Equal("\"A leitura informada é menor que a última leitura.\"", await Texto("UcMobile/SalvarAutoLeituraMobile", new { codigoUc = _uc, leitura = 5, foto = new byte[2] }));
            Assert.Contains("protocolo", await Texto("UcMobile/SalvarIluminacaoPublicaMobile", new { codigoUc = _uc }));
            // With an empty body and no codigoUc, the response is the exception message text
            // itself.
            Assert.Equal("\"Nullable object must have a value.\"", await Texto("UcMobile/SalvarIluminacaoPublicaMobile", new { }));
        }

        [Fact]
        public async Task UcSemEnergiaEnquantoHaDesligamentoProgramado()
        {
            Assert.Equal("false", await Texto($"UcSemEnergia/GetVerificarSeUcEstaSemEnergia/{_uc}"));
            // The window runs from one hour ago to one hour from now, so it covers the present;
            // the unit counts as without power only because its municipality code matches.
            _fabrica.Inserir(new DesligamentoProgramado { CodigoMunicipio = (int)_uc, Inicio = DateTime.UtcNow.AddHours(-1), Fim = DateTime.UtcNow.AddHours(1) });
            Assert.Equal("true", await Texto($"UcSemEnergia/GetVerificarSeUcEstaSemEnergia/{_uc}"));
        }

        [Fact]
        public async Task CalendarioDeLeituraSoComDatasFuturas()
        {
            // Only the 2999 date lies in the future; the expected JSON has just that one entry, so
            // the 2001 date must be filtered out.
            _fabrica.Inserir(new CalendarioLeitura { CodigoGrupoFaturamento = (int)_uc, DataLeitura = new DateOnly(2999, 1, 1) }, new CalendarioLeitura { CodigoGrupoFaturamento = (int)_uc, DataLeitura = new DateOnly(2001, 1, 1) });

            Assert.Equal("{\"datasLeitura\":[\"2999-01-01\"]}", await Texto($"CalendarioLeitura/GetCalendarioLeituraPorUc/{_uc}"));
        }

        [Fact]
        public async Task IndicadoresDoConjuntoNoAno()
        {
            _fabrica.Inserir(new IndicadorConjunto { CodigoConjunto = (int)_uc, Referencia = new DateOnly(2999, 1, 1), Dec = 1.5m });

            // The ano=2999 filter matches the year of the indicator's Referencia, and the conjunto
            // is found through the unit.
            Assert.Contains("\"dec\":1.5", await Texto($"IndicadoresContinuidade?ano=2999&codigoUc={_uc}"));
        }

        [Fact]
        public async Task DesligamentosProgramadosPorUcEnderecoEApp()
        {
            // The shutdown runs from one to two days ahead. Each of the four endpoints below must
            // return its Motivo, whether it is queried by unit, before login, by municipality
            // (equal to _uc here) or from the app.
            _fabrica.Inserir(new DesligamentoProgramado { CodigoMunicipio = (int)_uc, Inicio = DateTime.UtcNow.AddDays(1), Fim = DateTime.UtcNow.AddDays(2), Motivo = "Poda" });

            Assert.Contains("Poda", await Texto($"VCrmSolicitacaoDeslig/BuscarDesligamentosProgramados?codigoUc={_uc}"));
            Assert.Contains("Poda", await Texto($"VCrmSolicitacaoDeslig/BuscarDesligamentosProgramadosAntesLogin?codigoUc={_uc}"));
            Assert.Contains("Poda", await Texto($"VCrmSolicitacaoDeslig/RecuperarDesligamentosProgramadosPorEndereco?codigoMunicipio={_uc}"));
            Assert.Contains("Poda", await Texto($"DesligProgramadoMobile/RecuperarDesligProgramadoMobile?codigoUc={_uc}"));
        }
    }
}
