using System;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Xunit;
using static Seldavio.AgenciaVirtual.BFF.Testes.ServicosTestes;

namespace Seldavio.AgenciaVirtual.BFF.Testes
{
    [Collection("Api")]
    public class ServicosTecnicosTestes
    {
        private readonly FabricaApi _fabrica;
        private Uc _uc;

        public ServicosTecnicosTestes(FabricaApi fabrica)
        {
            _fabrica = fabrica;
        }

        private async Task<HttpClient> Logado()
        {
            var usuario = _fabrica.CriarUsuario(0);
            _uc = new Uc { Codigo = FabricaApi.Codigo(), CodigoConsumidor = usuario.CodigoConsumidor, NumeroMedidor = "M1", CodigoGrupoFaturamento = FabricaApi.Codigo() };
            _fabrica.Inserir(_uc);
            return await _fabrica.ClienteLogado(usuario);
        }

        private async Task<JsonElement> Dados(HttpClient cliente, string servico)
        {
            return await Chamar(cliente, $"DadosSalvar{servico}?codigoUc={_uc.Codigo}");
        }

        private Atendimento Atendimento(JsonElement dados)
        {
            return _fabrica.Consultar(x => x.Atendimento.Find(dados.GetProperty("protocolo").GetInt32()));
        }

        private string Arquivo(int protocolo)
        {
            return _fabrica.Consultar(x => x.ArquivoAtendimento.Where(a => a.AtendimentoId == protocolo).Select(a => a.Nome + a.Conteudo.Length).Single());
        }

        private MultipartFormDataContent Formulario(string arquivo, int leitura = 0)
        {
            return new MultipartFormDataContent
            {
                { new StringContent(_uc.Codigo.ToString()), "codigoUc" },
                { new StringContent(leitura.ToString()), "leitura" },
                { new ByteArrayContent(new byte[] { 1, 2, 3 }), arquivo, arquivo + ".jpg" }
            };
        }

        [Fact]
        public async Task DanosEletricosComCatalogoEquipamentosEData()
        {
            var c = await Logado();
            var geladeira = new Equipamento { Codigo = FabricaApi.Codigo() };
            _fabrica.Inserir(geladeira);

            var dados = await Dados(c, "DanosEletricos");
            var pedido = Atendimento(await Chamar(c, "SalvarDanosEletricos", new { codigoUc = _uc.Codigo, dataOcorrencia = "2026-01-10T18:30:00Z", equipamentos = new[] { new { codigoEquipamento = geladeira.Codigo, descricao = "Geladeira" } } }));

            Assert.Contains(geladeira.Codigo, dados.GetProperty("equipamentos").EnumerateArray().Select(e => e.GetProperty("codigo").GetInt32()));
            Assert.Equal((CodigoTipoServico.DanosEletricos, 18), (pedido.CodigoTipoServico, pedido.DataOcorrencia.Value.Hour));
            Assert.Equal("Geladeira", _fabrica.Consultar(x => x.EquipamentoDanificado.Single(e => e.AtendimentoId == pedido.Id).Descricao));
            Assert.Equal("Informe os equipamentos danificados.", (await Chamar(c, "SalvarDanosEletricos", new { codigoUc = _uc.Codigo })).GetString());
        }

        [Fact]
        public async Task AfericaoComMedidorEPreco()
        {
            var c = await Logado();
            if (_fabrica.Consultar(x => x.TipoServico.Find(CodigoTipoServico.AfericaoDeMedidor)) == null)
            {
                _fabrica.Inserir(new TipoServico { Codigo = CodigoTipoServico.AfericaoDeMedidor, Valor = 45.9m });
            }

            var dados = await Dados(c, "AfericaoDeMedidor");
            var pedido = await Chamar(c, "SalvarAfericaoDeMedidor", new { codigoUc = _uc.Codigo });

            Assert.Equal(("M1", 45.9m), (dados.GetProperty("uc").GetProperty("numeroMedidor").GetString(), dados.GetProperty("valor").GetDecimal()));
            Assert.Equal((45.9m, CodigoTipoServico.AfericaoDeMedidor), (pedido.GetProperty("valor").GetDecimal(), Atendimento(pedido).CodigoTipoServico));
        }

        [Fact]
        public async Task DesligamentoEEncerramentoGuardamDocumentos()
        {
            var c = await Logado();

            foreach (var (rota, tipo) in new[] { ("Desligamento", CodigoTipoServico.Desligamento), ("EncerramentoDeContrato", CodigoTipoServico.EncerramentoDeContrato) })
            {
                var pedido = await Chamar(c, rota, Formulario("documentos"));
                Assert.Equal((tipo, "documentos.jpg3"), (pedido.GetProperty("codigoTipoServico").GetInt32(), Arquivo(pedido.GetProperty("id").GetInt32())));
            }
        }

        [Fact]
        public async Task AutoLeituraNaJanelaDoGrupoENaoMenorQueAUltima()
        {
            var c = await Logado();
            var hoje = DateOnly.FromDateTime(DateTime.Today);
            _fabrica.Inserir(new[] { -60, -30, 5, 35 }.Select(d => (object)new CalendarioLeitura { CodigoGrupoFaturamento = _uc.CodigoGrupoFaturamento, DataLeitura = hoje.AddDays(d) }).Append(new Leitura { CodigoUc = _uc.Codigo, Data = DateTime.UtcNow.AddDays(-30), Valor = 100 }).ToArray());

            var dados = await Dados(c, "AutoLeitura");
            var recusada = await Chamar(c, "SalvarAutoLeitura", Formulario("foto", 99));
            var aceita = await Chamar(c, "SalvarAutoLeitura", Formulario("foto", 120));

            Assert.Equal($"100.0 {hoje.AddDays(-30):yyyy-MM-dd} {hoje.AddDays(5):yyyy-MM-dd}", $"{dados.GetProperty("ultimaLeitura").GetProperty("valor")} {dados.GetProperty("inicioJanelaLeitura")} {dados.GetProperty("fimJanelaLeitura")}");
            Assert.Equal("A leitura informada é menor que a última leitura.", recusada.GetString());
            Assert.Equal((120m, "foto.jpg3"), (_fabrica.Consultar(x => x.Leitura.Single(l => l.CodigoUc == _uc.Codigo && l.AutoLeitura).Valor), Arquivo(aceita.GetProperty("protocolo").GetInt32())));
        }

        [Fact]
        public async Task IluminacaoPublicaComOuSemUc()
        {
            var c = await Logado();

            var dados = await Dados(c, "IluminacaoPublica");
            var semUc = Atendimento(await Chamar(c, "SalvarIluminacaoPublica", new { codigoRua = 9, numero = "40" }));

            Assert.Equal(_uc.Codigo, dados.GetProperty("uc").GetProperty("codigo").GetInt64());
            Assert.Equal((null, 9, "40", CodigoTipoServico.IluminacaoPublica), (semUc.CodigoUc, semUc.CodigoRua, semUc.Numero, semUc.CodigoTipoServico));
            Assert.Equal(_uc.Codigo, Atendimento(await Chamar(c, "SalvarIluminacaoPublica", new { codigoUc = _uc.Codigo })).CodigoUc);
        }
    }
}
