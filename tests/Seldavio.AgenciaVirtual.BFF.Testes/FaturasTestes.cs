/*
 * Checks the web invoice (Fatura) and printing (ImprimirFaturas) routes for a user with two UCs
 * and four seeded invoices. The constructor builds _f so that most expectations can be traced by
 * index. Dados unwraps the dados envelope of GET responses, and Token reproduces the HMAC-signed
 * tokens that the e-mail links carry, using the key read from the app configuration. Several tests
 * also read the database through _fabrica to check side effects such as service records.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Xunit;

namespace Seldavio.AgenciaVirtual.BFF.Testes
{
    [Collection("Api")]
    public class FaturasTestes
    {
        /// <summary>
        /// Envelope wrapper. GetFromJsonAsync uses web defaults, which match names
        /// case-insensitively, so the JSON dados field fills Dados.
        /// </summary>
        private record Resposta<T>(T Dados);

        private const string F = "/api/Fatura/", I = "/api/ImprimirFaturas/";
        private readonly FabricaApi _fabrica;
        private readonly long _uc, _uc2;
        private readonly Fatura[] _f;
        private readonly HttpClient _cliente;

        public FaturasTestes(FabricaApi fabrica)
        {
            _fabrica = fabrica;
            var usuario = fabrica.CriarUsuario(2);
            var mes = DateOnly.FromDateTime(DateTime.Today.AddDays(1 - DateTime.Today.Day));
            (_uc, _uc2) = (usuario.Ucs[0], usuario.Ucs[1]);
            // Month offsets {2,1,0,0} with i/3 picking the UC, so indexes 0–2 belong to _uc and 3
            // to _uc2. _f[0] is two months back and paid a month ago, and _f[1] is last month and
            // paid this month. _f[2] and _f[3] are this month and unpaid. Valor runs 100–103,
            // consumption 200–230 and Pix pix0–pix3 by index.
            _f = new[] { 2, 1, 0, 0 }.Select((m, i) => new Fatura { Codigo = FabricaApi.Codigo(), CodigoUc = usuario.Ucs[i / 3], Referencia = mes.AddMonths(-m), DataPagamento = m > 0 ? mes.AddMonths(1 - m) : null, Valor = 100 + i, ConsumoKwh = 200 + 10 * i, Pix = "pix" + i, XmlNf3e = "<NF3e/>" }).ToArray();
            fabrica.Inserir(_f);
            _cliente = fabrica.ClienteLogado(usuario).Result;
        }

        private async Task<T> Dados<T>(string url, HttpClient cliente = null)
        {
            // Uses the logged-in client unless another client, such as an anonymous one, is
            // passed.
            return (await (cliente ?? _cliente).GetFromJsonAsync<Resposta<T>>(url)).Dados;
        }

        private string Token(string dados, string trocarPor = null)
        {
            var chave = Encoding.UTF8.GetBytes(_fabrica.Services.GetRequiredService<IConfiguration>()["LinkFatura:Chave"]);
            // The token is base64 of "payload:HEX", where HEX is the uppercase hex HMAC-SHA256 of
            // dados. With trocarPor, the payload is replaced but the signature still covers dados,
            // which gives a tampered token. For example, Token("5", "6") encodes "6:" plus the
            // HMAC of "5".
            return Convert.ToBase64String(Encoding.UTF8.GetBytes((trocarPor ?? dados) + ":" + Convert.ToHexString(HMACSHA256.HashData(chave, Encoding.UTF8.GetBytes(dados)))));
        }

        [Fact]
        public async Task VisaoGeral()
        {
            var ano = _f[2].Referencia.Year;

            // Only _uc's three invoices appear, in order 200, 210, 220; _f[3] on _uc2 is excluded.
            Assert.Equal(new[] { 200, 210, 220 }, (await Dados<Fatura[]>($"{F}RecuperarHistoricoFaturaConsumo60Meses?codigoUc={_uc}")).Select(h => h.ConsumoKwh));
            // The average 210 is (200 + 210 + 220) / 3. The first year and the first invoice of
            // that year are expected to be the newest invoice's.
            Assert.Equal((ano, _f[2].Codigo, 210d), ((await Dados<int[]>($"{F}RecuperarAnosComFatura/{_uc}"))[0], (await Dados<DadosFaturaDTO[]>($"{F}RecuperarFaturasPorAno?codigoUc={_uc}&ano={ano}"))[0].CodigoFatura, (await Dados<RetDadosInfoConsumoHistorico>($"{F}RecuperarDadosInfoConsumoHistorico?codigoUc={_uc}")).MediaConsumo));
        }

        [Fact]
        public async Task DetalhesECarrossel()
        {
            _fabrica.Inserir(new FaturaItem { CodigoFatura = _f[2].Codigo, Descricao = "Consumo" });
            // Asking for the carousel at _f[1]'s month should return _f[1] with _f[0] as its
            // previous invoice.
            var carrossel = await Dados<RetDadosDetalheFaturaCarrosselDTO>($"{F}RecuperaDetalhesFaturaCarrossel?codigoUc={_uc}&anoMesUltimaFatura={_f[1].Referencia:yyyy-MM-dd}");

            Assert.Equal(("Consumo", _f[1].Codigo, _f[0].Codigo), ((await Dados<RetDadosDetalheFatura>($"{F}RecuperarDetalhesFatura?codigoFatura={_f[2].Codigo}")).Itens.Single().Descricao, carrossel.CodigoFatura, carrossel.FaturaAnterior.CodigoFatura));
        }

        [Fact]
        public async Task ImpostoDeRendaSoDeAnoComFaturaPaga()
        {
            // The year in which _f[1] was paid, i.e. the current year.
            var ano = _f[1].DataPagamento.Value.Year;

            Assert.Contains($"ano = {ano}", await (await _cliente.PostAsJsonAsync(F + "InformativoImpostoDeRenda", new { codigoUc = _uc, ano })).Content.ReadAsStringAsync());
            // _uc2's only invoice is unpaid, so the income-tax statement is refused with 400 for
            // it.
            Assert.Equal((HttpStatusCode.BadRequest, ano), ((await _cliente.PostAsJsonAsync(F + "InformativoImpostoDeRenda", new { codigoUc = _uc2, ano })).StatusCode, (await Dados<int[]>($"{F}RecuperarAnosComImposto/{_uc}"))[0]));
        }

        [Fact]
        public async Task FaturasEmAberto()
        {
            // Anonymous client carrying the recaptcha header that the quick second-copy route
            // demands.
            var anonimo = _fabrica.Cliente();
            anonimo.DefaultRequestHeaders.Add("TokenRecaptcha", "ok");

            // Only _f[2] is open on _uc, so the total is 102. _uc2's single open invoice is _f[3],
            // hence pix3.
            Assert.Equal((102m, "pix3"), ((await Dados<FaturasEmAbertoDTO>($"{I}RecuperarFaturasEmAberto?codigoUc={_uc}")).ValorTotal, (await Dados<Fatura[]>($"{I}Recuperar2ViaRapida?codigoUc={_uc2}", anonimo)).Single().Pix));
        }

        [Fact]
        public async Task Resumos()
        {
            var ultima = await Dados<DadosRetornoUltimaFaturaUc>($"{I}RecuperarResumoUltimaFaturaUc?codigoUc={_uc}");

            // The latest invoice is _f[2] and the only open one, the latest paid is _f[1], and
            // _f[3] read under its own UC _uc2 has value 103.
            Assert.Equal((_f[2].Codigo, 1, _f[1].Codigo, 103m), (ultima.CodigoFatura, ultima.QuantidadeFaturasEmAberto, (await Dados<DadosFaturaDTO>($"{I}RecuperarUltimaFaturaPagaUc?codigoUc={_uc}")).CodigoFatura, (await Dados<Fatura>($"{I}RecuperarDadosFaturaMobile/{_f[3].Codigo}/{_uc2}")).Valor));
        }

        [Fact]
        public async Task PdfRegistraSegundaViaEXml()
        {
            var fatura = $"codigoUc={_uc}&codigoFatura={_f[2].Codigo}";

            // The response is expected to contain a codigoFatura = {code} text.
            Assert.Contains($"codigoFatura = {_f[2].Codigo}", await _cliente.GetStringAsync($"{I}GerarLinkPdfFatura?{fatura}"));
            // A second link request with gerarAtendimento=false; the Single over service records
            // for _uc below fails if this call added a record.
            await _cliente.GetAsync($"{I}GerarLinkPdfFaturaAtendimentoOpcional?{fatura}&gerarAtendimento=false&tipoDoc=1");
            // _f[3] belongs to _uc2, so asking for it under _uc gives 400. The one record from the
            // first call is expected to carry Fatura {code} as its note, and the XML route returns
            // the stored NF3e bytes.
            Assert.Equal((HttpStatusCode.BadRequest, $"Fatura {_f[2].Codigo}", "<NF3e/>"), ((await _cliente.GetAsync($"{I}GerarLinkPdfFatura?codigoUc={_uc}&codigoFatura={_f[3].Codigo}")).StatusCode, _fabrica.Consultar(c => c.Atendimento.Single(a => a.CodigoUc == _uc).Observacao), Encoding.UTF8.GetString(await Dados<byte[]>($"{I}RecuperaXmlNf3e?{fatura}"))));
        }

        [Fact]
        public async Task FaturaDeOutroClienteRecusada()
        {
            var alheia = new Fatura { Codigo = FabricaApi.Codigo(), CodigoUc = _fabrica.CriarUsuario(1).Ucs[0], XmlNf3e = "<NF3e/>" };
            _fabrica.Inserir(alheia);

            // Placeholder {0} is the foreign invoice code and {1} is the user's own UC, so each
            // route pairs a valid UC with an invoice that is not the user's.
            foreach (var rota in new[] { F + "RecuperarDetalhesFatura?codigoFatura={0}", I + "RecuperarResumoFatura?codigoCodFatura={0}", I + "RecuperaXmlNf3e?codigoUc={1}&codigoFatura={0}", I + "RecuperarPixFatura?codigoUc={1}&codigoFatura={0}", I + "RecuperarDadosFaturaMobile/{0}/{1}" })
            {
                Assert.Equal(HttpStatusCode.BadRequest, (await _cliente.GetAsync(string.Format(rota, alheia.Codigo, _uc))).StatusCode);
            }
        }

        [Fact]
        public async Task LinksPorEmailSoComTokenAssinado()
        {
            var anonimo = _fabrica.Cliente();

            // An anonymous client with a token signed for _uc gets one link, for its single open
            // invoice _f[2].
            Assert.EndsWith($"codigoFatura={_f[2].Codigo}", (await Dados<Dados2ViaFaturaVencimentoELinkPdfDTO[]>($"{I}Recuperar2ViaFaturaVencimentoELinkPdf/{Token($"{_uc}")}", anonimo)).Single().LinkPdf);
            // A correct token gives a PDF. A payload swapped to _uc2 and a signed pair naming
            // _f[3], which is not _uc's, both give 400.
            Assert.Equal(("application/pdf", HttpStatusCode.BadRequest, HttpStatusCode.BadRequest), ((await anonimo.GetAsync($"{I}PdfFatura/{Token($"{_uc}:{_f[2].Codigo}")}")).Content.Headers.ContentType.MediaType, (await anonimo.GetAsync($"{I}Recuperar2ViaFaturaVencimentoELinkPdf/{Token($"{_uc}", $"{_uc2}")}")).StatusCode, (await anonimo.GetAsync($"{I}PdfFatura/{Token($"{_uc}:{_f[3].Codigo}")}")).StatusCode));
        }

        [Fact]
        public async Task LinkDePagamento()
        {
            _fabrica.Inserir(new ParamComOutros { UrlPoliticaPrivacidade = "https://exemplo.com/privacidade" });
            // ExecuteUpdate sets the payment URL on every ParamComOutros row, including the one
            // just inserted.
            _fabrica.Consultar(c => c.ParamComOutros.ExecuteUpdate(s => s.SetProperty(p => p.UrlPagtoFlexpag, "https://pague.exemplo.com")));

            // The link carries the UC, its open invoices (only _f[2]) and their sum 102 formatted
            // with two decimals.
            Assert.Equal($"https://pague.exemplo.com?codigoUc={_uc}&faturas={_f[2].Codigo}&valor=102.00", await Dados<string>($"{I}RecuperarLinkPagtoFlexpag/{_uc}"));
        }

        [Fact]
        public async Task EnvioDigital()
        {
            Assert.Equal(0, await Dados<int>($"{I}VerificaSePossuiEnvioDigital/{_uc}"));
            // The e-mail is sent in mixed case; the following read expects it lowercased and the
            // flag turned from 0 to 1.
            await _cliente.PostAsJsonAsync(I + "SalvarUcEnvioDigital", new { codigoUc = _uc, email = "Fatura@Exemplo.com" });
            Assert.Equal((1, "fatura@exemplo.com"), (await Dados<int>($"{I}VerificaSePossuiEnvioDigital/{_uc}"), (await Dados<UcEnvioDigitalDTO>($"{I}RecuperarDadosUcEnvioDigital/{_uc}")).Email));
        }
    }
}
