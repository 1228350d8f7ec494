/*
 * Covers the API's infrastructure gates: the version route answers without any token, while a data
 * route is refused with 401 unless the client carries a recognized TokenExterno header. Responses
 * are read through FabricaApi.Ler, which exposes the sucesso and dados fields of the envelope.
 */
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace Seldavio.AgenciaVirtual.BFF.Testes
{
    [Collection("Api")]
    public class InfraTestes
    {
        private readonly FabricaApi _fabrica;

        public InfraTestes(FabricaApi fabrica)
        {
            _fabrica = fabrica;
        }

        [Fact]
        public async Task VersaoSistemaRespondeOTextoDaVersao()
        {
            // A plain CreateClient client with no token headers, showing that the version route
            // needs none.
            var resposta = await _fabrica.CreateClient().GetAsync("/api/VersaoSistema/RecuperarVersaoSistema");
            var json = await FabricaApi.Ler(resposta);

            Assert.Equal(HttpStatusCode.OK, resposta.StatusCode);
            Assert.True(json.GetProperty("sucesso").GetBoolean());
            Assert.Equal("Versão Sistema: 1.0.0/1", json.GetProperty("dados").GetString());
        }

        [Fact]
        public async Task TokenExternoAusenteOuDesconhecidoERecusado()
        {
            var semToken = await _fabrica.CreateClient().GetAsync("/api/Bairros");
            var desconhecido = _fabrica.CreateClient();
            desconhecido.DefaultRequestHeaders.Add("TokenExterno", "desconhecido");
            var comTokenDesconhecido = await desconhecido.GetAsync("/api/Bairros");
            // The client from Cliente() is the one expected to pass; the raw client and one with
            // an unknown token both get 401.
            var comToken = await _fabrica.Cliente().GetAsync("/api/Bairros");

            Assert.Equal(HttpStatusCode.Unauthorized, semToken.StatusCode);
            Assert.False((await FabricaApi.Ler(semToken)).GetProperty("sucesso").GetBoolean());
            Assert.Equal(HttpStatusCode.Unauthorized, comTokenDesconhecido.StatusCode);
            Assert.NotEqual(HttpStatusCode.Unauthorized, comToken.StatusCode);
        }
    }
}
