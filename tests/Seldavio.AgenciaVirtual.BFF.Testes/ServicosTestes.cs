using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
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

        public ServicosTestes(FabricaApi fabrica)
        {
            _fabrica = fabrica;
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
            var atendimento = new Atendimento { CodigoUc = uc, CodigoConsumidor = consumidor, CodigoTipoServico = tipo, DataAbertura = DateTime.UtcNow.AddDays(-dias), Situacao = situacao, AtendimentoPai = pai };
            _fabrica.Inserir(atendimento);
            return atendimento.Id;
        }

        private async Task<(UsuarioTeste, HttpClient)> Logado(int ucs = 1)
        {
            var usuario = _fabrica.CriarUsuario(ucs);
            return (usuario, await _fabrica.ClienteLogado(usuario));
        }

        private static int[] Protocolos(JsonElement servicos)
        {
            return servicos.EnumerateArray().Select(s => s.GetProperty("protocolo").GetInt32()).ToArray();
        }

        [Fact]
        public async Task FaltaDeEnergiaDaUcOuDoEndereco()
        {
            var (u, c) = await Logado();
            var anonimo = _fabrica.Cliente();
            var endereco = new { codigoMunicipio = 1, codigoRua = 7 };

            var dados = await Chamar(c, "DadosFaltaEnergia");
            var comUc = Ler(await Chamar(c, "FaltaEnergia", new { codigoUc = u.Ucs[0] }));

            Assert.Equal("Confirme que você não é um robô.", (await Chamar(anonimo, "FaltaEnergiaSemUc", endereco)).GetString());
            anonimo.DefaultRequestHeaders.Add("TokenRecaptcha", "ok");
            Assert.Equal(u.Ucs[0], dados.GetProperty("ucs")[0].GetProperty("codigo").GetInt64());
            Assert.Equal((u.Ucs[0], u.CodigoConsumidor, 1), (comUc.CodigoUc.Value, comUc.CodigoConsumidor.Value, comUc.CodigoTipoServico));
            Assert.Equal("Informe o endereço sem energia.", (await Chamar(anonimo, "FaltaEnergiaSemUc", new { })).GetString());
            Assert.Equal(7, Ler(await Chamar(anonimo, "FaltaEnergiaSemUc", endereco)).CodigoRua);
        }

        [Fact]
        public async Task PosteAbertoApareceNaHome()
        {
            var (u, c) = await Logado();
            Inserir(u.Ucs[0], u.CodigoConsumidor, 3, 2, null, SituacaoAtendimento.Concluido);

            var protocolo = (await Chamar(c, "RemocaoRecolocacaoDePoste", new { codigoUc = u.Ucs[0] })).GetInt32();

            Assert.Equal(new[] { protocolo }, Protocolos((await Chamar(c, "DadosMsgRemocaoPostesAv")).GetProperty("solicitacoes")));
        }

        [Fact]
        public async Task ServicosSolicitadosDoUsuarioFiltradosEFilhos()
        {
            var (u, c) = await Logado(2);
            var antigo = Inserir(u.Ucs[0], u.CodigoConsumidor, 30, 1, null, SituacaoAtendimento.Concluido);
            var recente = Inserir(u.Ucs[1], u.CodigoConsumidor, 1);
            var filho = Inserir(null, u.CodigoConsumidor, 0, 1, antigo);
            Inserir(null, null, 0, 1, antigo);
            Inserir(_fabrica.CriarUsuario(1).Ucs[0], null, 0);

            var home = await Chamar(c, "RecuperarServicosSolicitadosHome");
            var porUc = await Chamar(c, $"RecuperarServicosSolicitados?codigoUc={u.Ucs[0]}");
            var abertosAteOntem = await Chamar(c, $"RecuperarServicosSolicitados?situacao=1&dataFinal={DateTime.Now.AddDays(-1):yyyy-MM-dd}");
            var filhos = await Chamar(c, $"RecuperarAtendimentosFilho/0/{antigo}");

            Assert.Equal(new[] { filho, recente, antigo }, Protocolos(home));
            Assert.NotNull(home[0].GetProperty("servico").GetString());
            Assert.Equal(new[] { antigo }, Protocolos(porUc.GetProperty("servicos")));
            Assert.Equal(new[] { recente }, Protocolos(abertosAteOntem.GetProperty("servicos")));
            Assert.Equal(new[] { filho }, Protocolos(filhos.GetProperty("servicos")));
        }

        [Fact]
        public async Task OutrosServicosSoCobraveis()
        {
            var (u, c) = await Logado();
            var cobravel = new TipoServico { Codigo = FabricaApi.Codigo(), Cobravel = true, Valor = 30.5m };
            _fabrica.Inserir(cobravel);

            var dados = await Chamar(c, $"DadosSolicitarOutrosServicos?codigoUc={u.Ucs[0]}");
            var pedido = await Chamar(c, "SolicitarOutrosServicos", new { codigoUc = u.Ucs[0], codigoTipoServico = cobravel.Codigo });

            Assert.Equal(u.Ucs[0], dados.GetProperty("uc").GetProperty("codigo").GetInt64());
            Assert.Contains(cobravel.Codigo, dados.GetProperty("servicos").EnumerateArray().Select(s => s.GetProperty("codigo").GetInt32()));
            Assert.Equal((30.5m, cobravel.Codigo), (pedido.GetProperty("valor").GetDecimal(), Ler(pedido.GetProperty("protocolo")).CodigoTipoServico));
            Assert.Equal("Serviço não encontrado.", (await Chamar(c, "SolicitarOutrosServicos", new { codigoTipoServico = 1 })).GetString());
        }

        [Fact]
        public async Task CopiaDeGravacaoEFilhaDaLigacaoDoUsuario()
        {
            var (u, c) = await Logado();
            var ligacao = Inserir(u.Ucs[0], u.CodigoConsumidor, 2);

            var copia = Ler((await Chamar(c, "SolicitarCopiaGravacaoTelefonica", new { protocoloLigacao = ligacao })).GetProperty("protocolo"));

            Assert.Equal((ligacao, 4), (copia.AtendimentoPai.Value, copia.CodigoTipoServico));
            Assert.Equal("Protocolo da ligação não encontrado.", (await Chamar(c, "SolicitarCopiaGravacaoTelefonica", new { protocoloLigacao = Inserir(null, null, 2) })).GetString());
        }

        [Fact]
        public async Task NiveisDeTensaoRegistraAtendimento()
        {
            var (u, c) = await Logado();

            var atendimento = Ler(await Chamar(c, "NiveisDeTensao", new { codigoUc = u.Ucs[0] }));

            Assert.Equal((u.Ucs[0], 3), (atendimento.CodigoUc.Value, atendimento.CodigoTipoServico));
        }

        [Fact]
        public async Task HistoricoTrazAsUltimasDaUc()
        {
            var (u, c) = await Logado();
            var ids = new[] { 3, 1, 2 }.Select(d => Inserir(u.Ucs[0], u.CodigoConsumidor, d)).ToArray();

            var historico = await FabricaApi.Ler(await c.GetAsync($"/api/HistoricoSolicitacoes/GetHistoricoSolicitacoes?qtdServicos=2&codigoUc={u.Ucs[0]}"));

            Assert.Equal(new[] { ids[1], ids[2] }, Protocolos(historico.GetProperty("dados").GetProperty("servicos")));
        }
    }
}
