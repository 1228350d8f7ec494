/*
 * Covers the CRM routes as the logged-in user _u, using _outra, the UC of a second user _o, as a
 * UC that _u doesn't own. The tests check ownership transfer of a UC, adding someone else's UC,
 * and cancelling and reactivating a convenio. Chamar returns the dados value as text, or the error
 * message when the call fails.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Xunit;

namespace Seldavio.AgenciaVirtual.BFF.Testes
{
    [Collection("Api")]
    public class CrmTestes
    {
        private readonly FabricaApi _fabrica;
        private readonly UsuarioTeste _u, _o;
        private HttpClient _c;
        private readonly long _outra;

        public CrmTestes(FabricaApi fabrica)
        {
            _fabrica = fabrica;
            _u = fabrica.CriarUsuario(1);
            _c = fabrica.ClienteLogado(_u).Result;
            _o = fabrica.CriarUsuario(1);
            _outra = _o.Ucs[0];
        }

        private async Task<string> Chamar(string rota, object corpo = null)
        {
            return (await FabricaApi.Resposta(_c, "/api/" + rota, corpo)).ToString();
        }

        [Fact]
        public async Task TrocaDeTitularidadeUmaPorVez()
        {
            const string T = "CrmTrocaTitularidade";
            _fabrica.Inserir(new Leitura { CodigoUc = _outra, Data = DateTime.UtcNow, Valor = 100 });

            Assert.Contains("100", await Chamar($"{T}/DadosLeituraTrocaTitularidade/{_outra}"));
            Assert.Equal("True", await Chamar($"{T}/VerificarUcTrocaTitularidade/{_outra}"));
            // 99 is below the seeded reading of 100 and is refused, while 120 is accepted.
            Assert.StartsWith("A leitura", await Chamar(T, new { codigoUc = _outra, leitura = 99 }));
            await Chamar(T, new { codigoUc = _outra, leitura = 120 });
            // Once a transfer is open, the UC no longer qualifies and a third request is refused.
            Assert.Equal("False", await Chamar($"{T}/VerificarUcTrocaTitularidade/{_outra}"));
            Assert.StartsWith("Já existe", await Chamar(T, new { codigoUc = _outra, leitura = 130 }));
        }

        [Fact]
        public async Task UcAdicionadaSoDoTitularEntraNoToken()
        {
            var convenios = $"ConveniosUc/RecuperarConvenios?codigoUc={_outra}";

            Assert.Contains("true", await Chamar($"CrmUcAdd/ValidaInscricaoUc/{_o.Inscricao}/{_outra}"));
            Assert.Contains("false", await Chamar($"CrmUcAdd/ValidaInscricaoUc/{_o.Inscricao}/{_u.Ucs[0]}"));
            // Adding _u's UC under _o's inscrição is expected to make Chamar throw rather than
            // return a message.
            await Assert.ThrowsAnyAsync<Exception>(() => Chamar("CrmUcAdd", new { _o.Inscricao, codigoUc = _u.Ucs[0] }));
            Assert.Equal("UC não pertence ao usuário.", await Chamar(convenios));
            await Chamar("CrmUcAdd", new { _o.Inscricao, codigoUc = _outra });
            // A new login is needed: the added UC only reaches _u's token on the next sign-in, and
            // with it the convenio list turns from refused to empty.
            _c = await _fabrica.ClienteLogado(_u);
            Assert.Equal("[]", await Chamar(convenios));
        }

        [Fact]
        public async Task ConvenioCanceladoEReativado()
        {
            var convenio = new ConvenioUc { CodigoUc = _u.Ucs[0], Ativo = true };
            var alheio = new ConvenioUc { CodigoUc = _outra, Ativo = true };
            _fabrica.Inserir(convenio, alheio);
            var lista = "ConveniosUc/RecuperarConvenios?codigoUc=" + _u.Ucs[0];

            // convenio.Id holds the key the database assigned during Inserir.
            await Chamar("ConveniosUc/CancelarConvenio", new { convenio.Id });
            Assert.Contains("\"ativo\":false", await Chamar(lista));
            await Chamar("ConveniosUc/ReativarConvenio", new { convenio.Id });
            Assert.Contains("\"ativo\":true", await Chamar(lista));
            // Id 0 matches no convenio; a convenio of another user's UC is refused for ownership.
            Assert.EndsWith("encontrado.", await Chamar("ConveniosUc/CancelarConvenio", new { id = 0 }));
            Assert.Equal("UC não pertence ao usuário.", await Chamar("ConveniosUc/CancelarConvenio", new { alheio.Id }));
        }
    }
}
