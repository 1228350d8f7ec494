/*
 * Tests the technical-service requests (electrical damage, meter check, disconnection, contract
 * end, self-reading and street lighting) for a user whose only UC is inserted by hand with meter
 * M1 and its own billing group. Calls go through ServicosTestes.Chamar. Dados fetches a form's
 * prefill, Atendimento loads the record named by a response's protocolo, and Arquivo returns a
 * stored attachment as name plus byte count. Formulario builds the multipart body for the routes
 * that take a photo or document.
 */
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
        private readonly Uc _uc;
        private readonly HttpClient _c;

        public ServicosTecnicosTestes(FabricaApi fabrica)
        {
            _fabrica = fabrica;
            var usuario = fabrica.CriarUsuario(0);
            // A new billing group code keeps the reading calendar seeded in the self-reading test
            // apart from other tests' rows.
            _uc = new Uc { Codigo = FabricaApi.Codigo(), CodigoConsumidor = usuario.CodigoConsumidor, NumeroMedidor = "M1", CodigoGrupoFaturamento = FabricaApi.Codigo() };
            fabrica.Inserir(_uc);
            _c = fabrica.ClienteLogado(usuario).Result;
        }

        private async Task<JsonElement> Dados(string servico)
        {
            // Prefill route pattern DadosSalvar{servico}; e.g. AutoLeitura becomes
            // DadosSalvarAutoLeitura?codigoUc={code}.
            return await Chamar(_c, $"DadosSalvar{servico}?codigoUc={_uc.Codigo}");
        }

        private Atendimento Atendimento(JsonElement dados)
        {
            return _fabrica.Consultar(x => x.Atendimento.Find(dados.GetProperty("protocolo").GetInt32()));
        }

        private string Arquivo(int protocolo)
        {
            // Single() expects exactly one file per record; the result joins name and length, e.g.
            // documentos.jpg with 3 bytes gives documentos.jpg3.
            return _fabrica.Consultar(x => x.ArquivoAtendimento.Where(a => a.AtendimentoId == protocolo).Select(a => a.Nome + a.Conteudo.Length).Single());
        }

        private MultipartFormDataContent Formulario(string arquivo, int leitura = 0)
        {
            // The file part is named after arquivo and always holds 3 bytes, which is where the
            // trailing 3 in the expected attachment strings comes from.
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
            var geladeira = new Equipamento { Codigo = FabricaApi.Codigo() };
            _fabrica.Inserir(geladeira);
            var pedido = Atendimento(await Chamar(_c, "SalvarDanosEletricos", new { codigoUc = _uc.Codigo, dataOcorrencia = "2026-01-10T18:30:00Z", equipamentos = new[] { new { codigoEquipamento = geladeira.Codigo, descricao = "Geladeira" } } }));

            Assert.Contains(geladeira.Codigo, (await Dados("DanosEletricos")).GetProperty("equipamentos").EnumerateArray().Select(e => e.GetProperty("codigo").GetInt32()));
            // Hour 18 is the hour of the UTC time sent, so the stored date is expected unshifted.
            // The same route without equipment must return the message.
            Assert.Equal((CodigoTipoServico.DanosEletricos, 18, "Geladeira", "Informe os equipamentos danificados."), (pedido.CodigoTipoServico, pedido.DataOcorrencia.Value.Hour, _fabrica.Consultar(x => x.EquipamentoDanificado.Single(e => e.AtendimentoId == pedido.Id).Descricao), (await Chamar(_c, "SalvarDanosEletricos", new { codigoUc = _uc.Codigo })).GetString()));
        }

        [Fact]
        public async Task AfericaoComMedidorEPreco()
        {
            // Adds the meter-check price only when that type is absent, since other tests in the
            // shared database may already have inserted it.
            _fabrica.Inserir(new[] { new TipoServico { Codigo = CodigoTipoServico.AfericaoDeMedidor, Valor = 45.9m } }.Where(t => _fabrica.Consultar(x => x.TipoServico.Find(t.Codigo)) == null).ToArray());

            var dados = await Dados("AfericaoDeMedidor");
            var pedido = await Chamar(_c, "SalvarAfericaoDeMedidor", new { codigoUc = _uc.Codigo });

            // The price is expected both in the prefill and in the saved request's response.
            Assert.Equal(("M1", 45.9m, 45.9m, CodigoTipoServico.AfericaoDeMedidor), (dados.GetProperty("uc").GetProperty("numeroMedidor").GetString(), dados.GetProperty("valor").GetDecimal(), pedido.GetProperty("valor").GetDecimal(), Atendimento(pedido).CodigoTipoServico));
        }

        [Fact]
        public async Task DesligamentoEEncerramentoGuardamDocumentos()
        {
            // Both routes take the same multipart form and differ only in the service type they
            // must record.
            foreach (var (rota, tipo) in new[] { ("Desligamento", CodigoTipoServico.Desligamento), ("EncerramentoDeContrato", CodigoTipoServico.EncerramentoDeContrato) })
            {
                var pedido = await Chamar(_c, rota, Formulario("documentos"));
                Assert.Equal((tipo, "documentos.jpg3"), (pedido.GetProperty("codigoTipoServico").GetInt32(), Arquivo(pedido.GetProperty("id").GetInt32())));
            }
        }

        [Fact]
        public async Task AutoLeituraNaJanelaDoGrupoENaoMenorQueAUltima()
        {
            var hoje = DateOnly.FromDateTime(DateTime.Today);
            // Calendar dates 60 and 30 days back and 5 and 35 ahead, plus a last reading of 100
            // from 30 days ago. The cast to object lets both entity types go into one insert.
            _fabrica.Inserir(new[] { -60, -30, 5, 35 }.Select(d => (object)new CalendarioLeitura { CodigoGrupoFaturamento = _uc.CodigoGrupoFaturamento, DataLeitura = hoje.AddDays(d) }).Append(new Leitura { CodigoUc = _uc.Codigo, Data = DateTime.UtcNow.AddDays(-30), Valor = 100 }).ToArray());

            var dados = await Dados("AutoLeitura");

            // The window is expected from 30 days back to 5 ahead, the two calendar dates around
            // today. ultimaLeitura.valor is compared as its raw JSON text 100.0. A reading of 99
            // is below 100 and refused; 120 is saved with its photo and flagged as a self-reading.
            Assert.Equal(($"100.0 {hoje.AddDays(-30):yyyy-MM-dd} {hoje.AddDays(5):yyyy-MM-dd}", "A leitura informada é menor que a última leitura.", "foto.jpg3", 120m), ($"{dados.GetProperty("ultimaLeitura").GetProperty("valor")} {dados.GetProperty("inicioJanelaLeitura")} {dados.GetProperty("fimJanelaLeitura")}", (await Chamar(_c, "SalvarAutoLeitura", Formulario("foto", 99))).GetString(), Arquivo((await Chamar(_c, "SalvarAutoLeitura", Formulario("foto", 120))).GetProperty("protocolo").GetInt32()), _fabrica.Consultar(x => x.Leitura.Single(l => l.CodigoUc == _uc.Codigo && l.AutoLeitura).Valor)));
        }

        [Fact]
        public async Task IluminacaoPublicaComOuSemUc()
        {
            var semUc = Atendimento(await Chamar(_c, "SalvarIluminacaoPublica", new { codigoRua = 9, numero = "40" }));

            // Without a UC, the request stores the street and number with a null UC. With
            // codigoUc, the record is tied to the UC.
            Assert.Equal((_uc.Codigo, null, 9, "40", CodigoTipoServico.IluminacaoPublica, _uc.Codigo), ((await Dados("IluminacaoPublica")).GetProperty("uc").GetProperty("codigo").GetInt64(), semUc.CodigoUc, semUc.CodigoRua, semUc.Numero, semUc.CodigoTipoServico, Atendimento(await Chamar(_c, "SalvarIluminacaoPublica", new { codigoUc = _uc.Codigo })).CodigoUc.Value));
        }
    }
}
