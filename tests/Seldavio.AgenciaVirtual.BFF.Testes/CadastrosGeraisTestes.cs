/*
 * Checks the lookup endpoints of the general registers (municipalities, districts, streets,
 * classes, tariffs, service types, equipment, company settings and enums) against rows that each
 * test seeds with fresh codes. Each test gets a new user with one UC and a logged-in client. All
 * tests share one database, so unfiltered lists are checked with Contains and only filtered lists
 * with Equal. Codigos turns an array answer into the numbers held in one field.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Xunit;
using static Seldavio.AgenciaVirtual.BFF.Testes.FabricaApi;

namespace Seldavio.AgenciaVirtual.BFF.Testes
{
    [Collection("Api")]
    public class CadastrosGeraisTestes
    {
        private readonly FabricaApi _fabrica;
        private readonly UsuarioTeste _u;
        private HttpClient _cliente;

        public CadastrosGeraisTestes(FabricaApi fabrica)
        {
            _fabrica = fabrica;
            _u = fabrica.CriarUsuario(1);
            // xUnit builds a new instance for every test, so each test gets its own user; .Result
            // blocks because a constructor can't await.
            _cliente = fabrica.ClienteLogado(_u).Result;
        }

        private async Task<int[]> Codigos(string url, string campo = "codigo")
        {
            // Throws if dados is not an array, for example when the call failed and Resposta
            // returned the message string instead.
            return (await Resposta(_cliente, url)).EnumerateArray().Select(d => d.GetProperty(campo).GetInt32()).ToArray();
        }

        [Fact]
        public async Task EnderecosPorMunicipioEBairro()
        {
            int m = Codigo(), b1 = Codigo(), b2 = Codigo(), r = Codigo();
            // The districts are named so that b2 ("A") sorts before b1 ("B"), and each street
            // belongs to a different district.
            _fabrica.Inserir(new Regiao { Codigo = m }, new Bairros { Codigo = b1, CodigoMunicipio = m, Nome = "B" }, new Bairros { Codigo = b2, CodigoMunicipio = m, Nome = "A" },
                new Rua { Codigo = r, CodigoMunicipio = m, CodigoBairro = b1 }, new Rua { Codigo = Codigo(), CodigoMunicipio = m, CodigoBairro = b2 });
            // From here on the calls carry no JWT, so these lookups must answer anonymous clients.
            _cliente = _fabrica.Cliente();

            Assert.Contains(m, await Codigos("/api/Municipios"));
            // Both routes must list the municipality's districts by name: b1 comes first by code
            // and by insertion, yet b2 is expected first.
            Assert.Equal(new[] { b2, b1 }, await Codigos($"/api/Municipios/{m}/Bairros"));
            Assert.Equal(new[] { b2, b1 }, await Codigos($"/api/Bairros?CodigoMunicipio={m}"));
            Assert.Contains(b1, await Codigos("/api/Bairros"));
            Assert.Equal(new[] { r }, await Codigos($"/api/Ruas?codigoMunicipio={m}&codigoBairro={b1}"));
        }

        [Fact]
        public async Task ClassesSubclassesNacionalidadesEDiasDeVencimento()
        {
            int c = Codigo(), s = Codigo(), n = Codigo(), g = Codigo();
            // Nationality descriptions start with "Nação", and the query's lower-case "nação" must
            // still find this one; due days are inserted 20 then 5, so the expected [5, 20] shows
            // they are sorted by day.
            _fabrica.Inserir(new Classe { Codigo = c }, new SubClasse { Codigo = s, CodigoClasse = c }, new Nacionalidade { Codigo = n, Descricao = "Nação " + n },
                new DiasVenc { Codigo = Codigo(), CodigoGrupoFaturamento = g, Dia = 20 }, new DiasVenc { Codigo = Codigo(), CodigoGrupoFaturamento = g, Dia = 5 });

            Assert.Contains(c, await Codigos("/api/Classe"));
            Assert.Equal(new[] { s }, await Codigos($"/api/Subclasse?codigoClasse={c}"));
            Assert.Equal(new[] { n }, await Codigos($"/api/Nacionalidades?descricao=nação {n}"));
            Assert.Equal(new[] { 5, 20 }, await Codigos($"/api/DiasVencimento?codigoGrupoFaturamento={g}", "dia"));
        }

        [Fact]
        public async Task TarifaVigenteDaUcComBandeirasAliquotasEBandeiraDoMes()
        {
            int c = Codigo(), b = Codigo();
            var t = new[] { Codigo(), Codigo() };
            var hoje = DateOnly.FromDateTime(DateTime.Today);
            // Moves the user's UC to class c, so TarifasBandeiras prices it with this test's
            // tariffs.
            _fabrica.Consultar(ctx => { ctx.Uc.Find(_u.Ucs[0]).CodigoClasse = c; return ctx.SaveChanges(); });
            // The second tariff takes effect tomorrow; the monthly bandeira is dated on the first
            // of the current month (on the 17th, AddDays(1 - 17) goes back 16 days).
            _fabrica.Inserir(new Tarifa { Codigo = t[0], CodigoClasse = c, Valor = 0.8m, DataVigencia = hoje }, new Tarifa { Codigo = t[1], CodigoClasse = c, Valor = 0.9m, DataVigencia = hoje.AddDays(1) },
                new BandeiraTarifaria { Codigo = b, Nome = "B" + b, ValorAdicional = 0.05m }, new BandeiraTarifariaMensal { Mes = hoje.AddDays(1 - hoje.Day), CodigoBandeira = b },
                new AliquotaIcms { Codigo = c }, new AliquotaPisCofins { Mes = new DateOnly(2001, 1, 1) }, new AliquotaPisCofins { Mes = new DateOnly(2001, 2, 1) });

            // TarifasClasse lists both tariffs, including the one that only starts tomorrow.
            Assert.Equal(t, await Codigos($"/api/TarifasClasse?codigoClasse={c}"));
            Assert.Contains(t[0], await Codigos("/api/Tarifas"));
            Assert.Contains(c, await Codigos("/api/AliquotasIcms"));
            // Four checks in one tuple: the bandeira's total is 0.80 from today's tariff plus
            // 0.05, not 0.95 with tomorrow's 0.90; a UC of another user is refused; quant=1 gives
            // just the later AliquotaPisCofins month; and the bandeira of the month comes back as
            // its name.
            Assert.Equal((0.85m, "UC não pertence ao usuário.", "2001-02-01", "B" + b), ((await Resposta(_cliente, $"/api/TarifasBandeiras?codigoUc={_u.Ucs[0]}")).EnumerateArray().Single(t => t.GetProperty("bandeira").GetString() == "B" + b).GetProperty("total").GetDecimal(), (await Resposta(_cliente, $"/api/TarifasBandeiras?codigoUc={_fabrica.CriarUsuario(1).Ucs[0]}")).GetString(), (await Resposta(_cliente, "/api/AliquotasPisCofins?quant=1")).EnumerateArray().Single().GetProperty("mes").GetString(), (await Resposta(_cliente, "/api/BandeiraTarifariaMensal/GetBandeiraTarifariaMes")).GetString()));
        }

        [Fact]
        public async Task ServicosCobraveisEDocumentosDoBairro()
        {
            int cobravel = Codigo(), gratis = Codigo(), regiao = Codigo(), geral = Codigo(), doBairro = Codigo();
            _fabrica.Inserir(new TipoServico { Codigo = cobravel, Cobravel = true }, new TipoServico { Codigo = gratis }, new DocsIntegracao { Codigo = geral, CodigoRegiao = regiao },
                new DocsIntegracao { Codigo = doBairro, CodigoRegiao = regiao, CodigoBairro = 1 }, new DocsIntegracao { Codigo = Codigo(), CodigoRegiao = regiao, CodigoBairro = 2 });

            Assert.Contains(gratis, await Codigos("/api/TipoServico"));
            // Maps each seeded code to whether ServicosCobraveis lists it: the Cobravel type must
            // be in, the other one out.
            Assert.Equal(new[] { true, false }, new[] { cobravel, gratis }.Select((await Codigos("/api/ServicosCobraveis")).Contains));
            // For district 1 both the region-wide document (no district) and that district's
            // document come back, while the district 2 document doesn't.
            Assert.Equal(new[] { geral, doBairro }, await Codigos($"/api/DocsIntegracao/ListarDocsIntegracaoFornec?codigoRegiao={regiao}&codigoBairro=1"));
        }

        [Fact]
        public async Task EquipamentosPorCodigoEGrupo()
        {
            int g = Codigo(), e = Codigo();
            _fabrica.Inserir(new Equipamento { Codigo = e, CodigoGrupoEquipamento = g, Potencia = 150 });

            Assert.Contains(e, await Codigos("/api/Equipamentos"));
            // The route by code answers a list, so Codigos reads potencia from its single item.
            Assert.Equal(new[] { 150 }, await Codigos($"/api/Equipamentos/{e}", "potencia"));
            Assert.Equal(new[] { e }, await Codigos($"/api/Equipamentos/BuscarEquipamentosPorGrupo?codigoGrupoEquipamento={g}"));
        }

        [Fact]
        public async Task EmpresaParametrosEntendaSuaContaERedesSociais()
        {
            var e = Codigo();
            _fabrica.Inserir(new Empresa { Codigo = e });
            _fabrica.Consultar(ctx =>
            {
                // Edits the row with the lowest Id, or adds one when the table is empty, because
                // LinkDePagamento in ChatBotTestes also inserts ParamComOutros rows.
                var p = ctx.ParamComOutros.OrderBy(x => x.Id).FirstOrDefault() ?? ctx.Add(new ParamComOutros { UrlPoliticaPrivacidade = "https://p" }).Entity;
                (p.UrlEntendaSuaConta, p.UrlFacebook, p.UrlLinkedin) = ("https://e", "https://f", "https://l");
                return ctx.SaveChanges();
            });

            Assert.Equal(new[] { e, e }, new[] { await Resposta(_cliente, "/api/Empresa"), await Resposta(_cliente, "/api/Empresa/EmpresaApp") }.Select(d => d.GetProperty("codigo").GetInt32()));
            Assert.Equal(("https://f", "https://e"), ((await Resposta(_cliente, "/api/ParamComOutros")).GetProperty("urlFacebook").GetString(), (await Resposta(_cliente, "/api/EntendaSuaConta/RecuperarUrlEntendaSuaConta")).GetString()));
            Assert.Equal(new[] { "https://f", "https://l" }, (await Resposta(_cliente, "/api/ParamCrmApp/RecuperarLinksRedeSocial")).EnumerateArray().Select(u => u.GetString()));
        }

        [Fact]
        public async Task EnumsDoDominioEEnumDesconhecido()
        {
            // Read with Ler, not Resposta: this route answers a bare array without the sucesso
            // envelope.
            Assert.Contains("SituacaoAtendimento", (await Ler(await _cliente.GetAsync("/api/Enum/RecuperarTodos"))).EnumerateArray().Select(e => e.GetProperty("nome").GetString()));
            // The values are expected in the order 1, 4, 3, 2, not sorted by value.
            Assert.Equal(new[] { 1, 4, 3, 2 }, await Codigos("/api/Enum/RecuperarEnum?nome=SituacaoAtendimento", "value"));
            Assert.Equal("Enum ou classe com nome X não foi encontrado.", (await Resposta(_cliente, "/api/Enum/RecuperarEnum?nome=X")).GetString());
        }
    }
}
