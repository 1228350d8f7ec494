/*
 * Exercises the user-profile routes: profile and document reads, data-update requests,
 * debt-clearance and contract PDFs, notices and meter-check results. Each test seeds its own rows
 * for a fresh two-UC user. Ler posts or gets under /api/PerfilUsuario/ and deserializes the
 * Resposta JSON, and some tests confirm effects by reading service records back through
 * _f.Consultar.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Seldavio.AgenciaVirtual.BFF.Dominio;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Xunit;

namespace Seldavio.AgenciaVirtual.BFF.Testes
{
    [Collection("Api")]
    public class PerfilUsuarioTestes
    {
        private const string P = "/api/PerfilUsuario/";
        /// <summary>
        /// Current calendar year, the base for the invoice years seeded in QuitacaoContratoEAvisos.
        /// </summary>
        private readonly int _ano = DateTime.Today.Year;
        private readonly FabricaApi _f;
        private readonly UsuarioTeste _u;
        private readonly HttpClient _c;

        public PerfilUsuarioTestes(FabricaApi fabrica)
        {
            _f = fabrica;
            _u = fabrica.CriarUsuario(2);
            _c = fabrica.ClienteLogado(_u).Result;
        }

        private async Task<T> Ler<T>(string rota, object corpo = null)
        {
            return (await FabricaApi.Resposta(_c, P + rota, corpo)).Deserialize<T>(JsonSerializerOptions.Web);
        }

        [Fact]
        public async Task PerfilEDocumentos()
        {
            // Two documents: d[0] owned by the user's consumer and d[1] by consumer 0, so the list
            // holds only d[0] and downloading d[1] yields the not-found message.
            var d = new[] { _u.CodigoConsumidor, 0 }.Select(c => new VUseDocs { Codigo = FabricaApi.Codigo(), CodigoConsumidor = c, Conteudo = new byte[] { 7 } }).ToArray();
            _f.Inserir(d);

            Assert.Equal(_u.Ucs, (await Ler<RetPerfilUsuarioUcCarrosselDTO>("BuscarPerfilUsuarioUcCarrossel")).Ucs.Select(p => p.Uc.Codigo));
            Assert.Equal((_u.Inscricao, _u.Inscricao, "Documento não encontrado."), ((await Ler<RetBuscarPerfilUsuarioDTO>("BuscarPerfilUsuario")).Usuario.Inscricao, (await Ler<RetUsuarioDTO>("RecuperarPerfilUsuarioSemUc?email=" + _u.Email)).Inscricao, await Ler<string>("DownloadDocumento?codigoDoc=" + d[1].Codigo)));
            // An e-mail that is not the logged-in user's is expected to be refused with a message.
            Assert.Contains("usuário logado", await Ler<string>("RecuperarPerfilUsuarioSemUc?email=x@y.z"));
            Assert.Equal(new[] { d[0].Codigo }, (await Ler<VUseDocs[]>("ListarDocumentos")).Select(x => x.Codigo));
            // Deserializing byte[] from JSON expects a base64 string, which decodes back to the
            // single byte 7.
            Assert.Equal(new byte[] { 7 }, await Ler<byte[]>("DownloadDocumento?codigoDoc=" + d[0].Codigo));
        }

        [Fact]
        public async Task AtualizacoesEVencimentos()
        {
            var g = FabricaApi.Codigo();
            _f.Inserir(new DiasVenc { Codigo = g, CodigoGrupoFaturamento = g, Dia = 5 });
            // Three update routes run at once on the second UC. Task.WhenAll keeps the input
            // order, so r[0] belongs to DaContaDeEnergia.
            var r = await Task.WhenAll(new[] { "DaContaDeEnergia", "GeraisDaUc", "DeEntrega" }.Select(r => Ler<RetAtualizarDadosDeEntregaDTO>("AtualizarDados" + r, new { codigoUc = _u.Ucs[1], diaVencimento = 20 })));
            var a = r.Select(r => _f.Consultar(x => x.Atendimento.Find(r.Protocolo))).ToArray();

            // The three service types are expected to be consecutive codes starting at
            // AtualizacaoDadosContaEnergia, in route order.
            Assert.Equal(Enumerable.Range(CodigoTipoServico.AtualizacaoDadosContaEnergia, 3), a.Select(a => a.CodigoTipoServico));
            Assert.Equal((5, 20), ((await Ler<DiasVenc[]>("RecuperarVencimentos?codigoGrupoFat=" + g)).Single().Dia, a[0].DiaVencimento.Value));
        }

        [Fact]
        public async Task QuitacaoContratoEAvisos()
        {
            var f = new[] { (_u.Ucs[0], _ano - 2, true), (_u.Ucs[0], _ano - 1, true), (_u.Ucs[0], _ano - 1, false), (_u.Ucs[0], _ano, true), (_u.Ucs[1], _ano, false), (_f.CriarUsuario(1).Ucs[0], _ano, false) };
            // Invoices dated March 1 of each year, paid on March 9 when the flag is true, with
            // Valor 1 << i giving 1, 2, 4, 8, 16, 32. Distinct powers of two let a sum show
            // exactly which invoices were counted.
            _f.Inserir(f.Select((x, i) => new Fatura { Codigo = FabricaApi.Codigo(), CodigoUc = x.Item1, Referencia = new DateOnly(x.Item2, 3, 1), DataPagamento = x.Item3 ? new DateOnly(x.Item2, 3, 9) : null, Valor = 1 << i }).ToArray());

            // Only ano-2 qualifies for _u.Ucs[0]: ano-1 has an unpaid invoice (value 4), and the
            // current year is not offered.
            Assert.Equal(new[] { _ano - 2 }, (await Ler<RetDadosDeclaracaoQuitacaoDebitosDTO>("DadosDeclaracaoQuitacaoDebitos?codigoUc=" + _u.Ucs[0])).Anos);
            Assert.Contains("ano informado", await Ler<string>("DeclaracaoQuitacaoDebitos", new { codigoUc = _u.Ucs[0], ano = _ano - 1 }));
            foreach (var rota in new[] { "DeclaracaoQuitacaoDebitos", "ImpressaoContratoAneel" })
            {
                Assert.Equal("application/pdf", (await _c.PostAsJsonAsync(P + rota, new { codigoUc = _u.Ucs[0], ano = _ano - 2 })).Content.Headers.ContentType.MediaType);
            }
            // The open total 20 = 4 + 16, the user's two unpaid invoices; the other user's 32 is
            // left out.
            Assert.Equal(20, (await Ler<FaturasEmAbertoDTO>("BuscaAvisosComFaturasAbertas")).ValorTotal);
        }

        [Fact]
        public async Task RetornoAfericao()
        {
            var a = new Atendimento { CodigoUc = _u.Ucs[1], CodigoTipoServico = CodigoTipoServico.AfericaoDeMedidor, Resultado = "Ok" };
            // The second record has neither the meter-check type nor a result, so Single()
            // requires that only the first is returned.
            _f.Inserir(a, new Atendimento { CodigoUc = _u.Ucs[1] });

            var r = (await Ler<RetServicosDTO[]>("RecuperarRetornoAfericao")).Single();
            Assert.Equal((a.Id, "Ok"), (r.Protocolo, r.Resultado));
        }
    }
}
