using System;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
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

        public CadastrosGeraisTestes(FabricaApi fabrica)
        {
            _fabrica = fabrica;
        }

        private static async Task<JsonElement> Dados(HttpClient cliente, string url)
        {
            return (await Ler(await cliente.GetAsync(url))).GetProperty("dados");
        }

        private static async Task<int[]> Codigos(HttpClient cliente, string url, string campo = "codigo")
        {
            return (await Dados(cliente, url)).EnumerateArray().Select(d => d.GetProperty(campo).GetInt32()).ToArray();
        }

        private Task<HttpClient> Logado()
        {
            return _fabrica.ClienteLogado(_fabrica.CriarUsuario(1));
        }

        [Fact]
        public async Task EnderecosPorMunicipioEBairro()
        {
            int m = Codigo(), b1 = Codigo(), b2 = Codigo(), r = Codigo();
            _fabrica.Inserir(new Regiao { Codigo = m }, new Bairros { Codigo = b1, CodigoMunicipio = m, Nome = "B" }, new Bairros { Codigo = b2, CodigoMunicipio = m, Nome = "A" },
                new Rua { Codigo = r, CodigoMunicipio = m, CodigoBairro = b1 }, new Rua { Codigo = Codigo(), CodigoMunicipio = m, CodigoBairro = b2 });
            var cliente = _fabrica.Cliente();

            Assert.Contains(m, await Codigos(cliente, "/api/Municipios"));
            Assert.Equal(new[] { b2, b1 }, await Codigos(cliente, $"/{m}/Bairros"));
            Assert.Equal(new[] { b2, b1 }, await Codigos(cliente, $"/api/Bairros?CodigoMunicipio={m}"));
            Assert.Contains(b1, await Codigos(cliente, "/api/Bairros"));
            Assert.Equal(new[] { r }, await Codigos(cliente, $"/api/Ruas?codigoMunicipio={m}&codigoBairro={b1}"));
        }

        [Fact]
        public async Task ClassesSubclassesNacionalidadesEDiasDeVencimento()
        {
            int c = Codigo(), s = Codigo(), n = Codigo(), g = Codigo();
            _fabrica.Inserir(new Classe { Codigo = c }, new SubClasse { Codigo = s, CodigoClasse = c }, new Nacionalidade { Codigo = n, Descricao = "Nação " + n },
                new DiasVenc { Codigo = Codigo(), CodigoGrupoFaturamento = g, Dia = 20 }, new DiasVenc { Codigo = Codigo(), CodigoGrupoFaturamento = g, Dia = 5 });
            var cliente = await Logado();

            Assert.Contains(c, await Codigos(cliente, "/api/Classe"));
            Assert.Equal(new[] { s }, await Codigos(cliente, $"/api/Subclasse?codigoClasse={c}"));
            Assert.Equal(new[] { n }, await Codigos(cliente, $"/api/Nacionalidades?descricao=nação {n}"));
            Assert.Equal(new[] { 5, 20 }, await Codigos(cliente, $"/api/DiasVencimento?codigoGrupoFaturamento={g}", "dia"));
        }

        [Fact]
        public async Task TarifaVigenteDaUcComBandeirasAliquotasEBandeiraDoMes()
        {
            var usuario = _fabrica.CriarUsuario(1);
            int c = Codigo(), b = Codigo();
            var t = new[] { Codigo(), Codigo() };
            var hoje = DateOnly.FromDateTime(DateTime.Today);
            _fabrica.Consultar(ctx => { ctx.Uc.Find(usuario.Ucs[0]).CodigoClasse = c; return ctx.SaveChanges(); });
            _fabrica.Inserir(new Tarifa { Codigo = t[0], CodigoClasse = c, Valor = 0.8m, DataVigencia = hoje }, new Tarifa { Codigo = t[1], CodigoClasse = c, Valor = 0.9m, DataVigencia = hoje.AddDays(1) },
                new BandeiraTarifaria { Codigo = b, Nome = "B" + b, ValorAdicional = 0.05m }, new BandeiraTarifariaMensal { Mes = hoje.AddDays(1 - hoje.Day), CodigoBandeira = b },
                new AliquotaIcms { Codigo = c }, new AliquotaPisCofins { Mes = new DateOnly(2001, 1, 1) }, new AliquotaPisCofins { Mes = new DateOnly(2001, 2, 1) });
            var cliente = await _fabrica.ClienteLogado(usuario);

            var comBandeira = (await Dados(cliente, $"/api/TarifasBandeiras?codigoUc={usuario.Ucs[0]}")).EnumerateArray().Single(t => t.GetProperty("bandeira").GetString() == "B" + b);
            var outraUc = await Ler(await cliente.GetAsync($"/api/TarifasBandeiras?codigoUc={_fabrica.CriarUsuario(1).Ucs[0]}"));

            Assert.Equal(t, await Codigos(cliente, $"/api/TarifasClasse?codigoClasse={c}"));
            Assert.Contains(t[0], await Codigos(cliente, "/api/Tarifas"));
            Assert.Equal(0.85m, comBandeira.GetProperty("total").GetDecimal());
            Assert.False(outraUc.GetProperty("sucesso").GetBoolean());
            Assert.Contains(c, await Codigos(cliente, "/api/AliquotasIcms"));
            Assert.Equal("2001-02-01", (await Dados(cliente, "/api/AliquotasPisCofins?quant=1")).EnumerateArray().Single().GetProperty("mes").GetString());
            Assert.Equal("B" + b, (await Dados(cliente, "/api/BandeiraTarifariaMensal/GetBandeiraTarifariaMes")).GetString());
        }

        [Fact]
        public async Task ServicosCobraveisEDocumentosDoBairro()
        {
            int cobravel = Codigo(), gratis = Codigo(), regiao = Codigo(), geral = Codigo(), doBairro = Codigo();
            _fabrica.Inserir(new TipoServico { Codigo = cobravel, Cobravel = true }, new TipoServico { Codigo = gratis }, new DocsIntegracao { Codigo = geral, CodigoRegiao = regiao },
                new DocsIntegracao { Codigo = doBairro, CodigoRegiao = regiao, CodigoBairro = 1 }, new DocsIntegracao { Codigo = Codigo(), CodigoRegiao = regiao, CodigoBairro = 2 });
            var cliente = await Logado();
            var cobraveis = await Codigos(cliente, "/api/ServicosCobraveis");

            Assert.Contains(gratis, await Codigos(cliente, "/api/TipoServico"));
            Assert.Contains(cobravel, cobraveis);
            Assert.DoesNotContain(gratis, cobraveis);
            Assert.Equal(new[] { geral, doBairro }, await Codigos(cliente, $"/api/DocsIntegracao/ListarDocsIntegracaoFornec?codigoRegiao={regiao}&codigoBairro=1"));
        }

        [Fact]
        public async Task EquipamentosPorCodigoEGrupo()
        {
            int g = Codigo(), e = Codigo();
            _fabrica.Inserir(new Equipamento { Codigo = e, CodigoGrupoEquipamento = g, Potencia = 150 });
            var cliente = await Logado();

            Assert.Contains(e, await Codigos(cliente, "/api/Equipamentos"));
            Assert.Equal(new[] { 150 }, await Codigos(cliente, $"/api/Equipamentos/{e}", "potencia"));
            Assert.Equal(new[] { e }, await Codigos(cliente, $"/api/Equipamentos/BuscarEquipamentosPorGrupo?codigoGrupoEquipamento={g}"));
        }

        [Fact]
        public async Task EmpresaParametrosEntendaSuaContaERedesSociais()
        {
            var e = Codigo();
            _fabrica.Inserir(new Empresa { Codigo = e });
            _fabrica.Consultar(ctx =>
            {
                var p = ctx.ParamComOutros.OrderBy(x => x.Id).FirstOrDefault() ?? ctx.Add(new ParamComOutros { UrlPoliticaPrivacidade = "https://p" }).Entity;
                (p.UrlEntendaSuaConta, p.UrlFacebook, p.UrlLinkedin) = ("https://e", "https://f", "https://l");
                return ctx.SaveChanges();
            });
            var cliente = await Logado();

            Assert.Equal(new[] { e, e }, new[] { await Dados(cliente, "/api/Empresa"), await Dados(cliente, "/api/Empresa/EmpresaApp") }.Select(d => d.GetProperty("codigo").GetInt32()));
            Assert.Equal("https://f", (await Dados(cliente, "/api/ParamComOutros")).GetProperty("urlFacebook").GetString());
            Assert.Equal("https://e", (await Dados(cliente, "/api/EntendaSuaConta/RecuperarUrlEntendaSuaConta")).GetString());
            Assert.Equal(new[] { "https://f", "https://l" }, (await Dados(cliente, "/api/ParamCrmApp/RecuperarLinksRedeSocial")).EnumerateArray().Select(u => u.GetString()));
        }

        [Fact]
        public async Task EnumsDoDominioEEnumDesconhecido()
        {
            var cliente = await Logado();
            var todos = await Ler(await cliente.GetAsync("/api/Enum/RecuperarTodos"));

            Assert.Contains("SituacaoAtendimento", todos.EnumerateArray().Select(e => e.GetProperty("nome").GetString()));
            Assert.Equal(new[] { 1, 4, 3, 2 }, await Codigos(cliente, "/api/Enum/RecuperarEnum?nome=SituacaoAtendimento", "value"));
            Assert.Equal("Enum ou classe com nome X não foi encontrado.", (await Ler(await cliente.GetAsync("/api/Enum/RecuperarEnum?nome=X"))).GetProperty("mensagem").GetString());
        }
    }
}
