using System;
using System.Linq;
using System.Net;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Xunit;

namespace Seldavio.AgenciaVirtual.BFF.Testes
{
    [Collection("Api")]
    public class UsuariosTestes
    {
        private readonly FabricaApi _fabrica;

        public UsuariosTestes(FabricaApi fabrica)
        {
            _fabrica = fabrica;
        }

        private static JsonElement Claims(string jwt)
        {
            var corpo = jwt.Split('.')[1].Replace('-', '+').Replace('_', '/');
            return JsonDocument.Parse(Convert.FromBase64String(corpo.PadRight(corpo.Length + (4 - corpo.Length % 4) % 4, '='))).RootElement;
        }

        [Fact]
        public async Task CadastroCriaUsuarioInativoELiberaPeloCodigoEnviado()
        {
            var cliente = _fabrica.Cliente();
            var email = $"novo{FabricaApi.Codigo()}@exemplo.com";
            var cadastro = await cliente.PostAsJsonAsync("/api/Usuarios", new { nome = "Novo Cliente", inscricao = FabricaApi.Cpf(), email, senha = "Senha123" });
            var antes = await FabricaApi.Ler(await cliente.PostAsJsonAsync("/api/Auth", new { login = email, senha = "Senha123" }));
            var reenvio = await cliente.PostAsJsonAsync("/api/Usuarios/EnviarTokenPorEmail", new { emailInscricao = email });
            var desconhecido = await cliente.PostAsJsonAsync("/api/Usuarios/EnviarTokenPorEmail", new { emailInscricao = "ninguem@exemplo.com" });
            var codigoErrado = await cliente.PostAsJsonAsync("/api/Usuarios/ValidarTokenEmail", new { email, token = "abc" });
            var codigo = await FabricaApi.CodigoEnviado(email);
            var valido = await cliente.PostAsJsonAsync("/api/Usuarios/ValidarTokenEmail", new { email, token = codigo });
            var liberado = await cliente.PostAsJsonAsync("/api/Usuarios/LiberarAutenticacao", new { email, token = codigo });

            Assert.Equal(HttpStatusCode.OK, cadastro.StatusCode);
            Assert.Equal("Credenciais inválidas.", antes.GetProperty("mensagem").GetString());
            Assert.Equal(HttpStatusCode.OK, reenvio.StatusCode);
            Assert.Equal(HttpStatusCode.OK, desconhecido.StatusCode);
            Assert.Equal(HttpStatusCode.BadRequest, codigoErrado.StatusCode);
            Assert.Equal(HttpStatusCode.OK, valido.StatusCode);
            Assert.Equal(HttpStatusCode.OK, liberado.StatusCode);
            Assert.NotNull(await _fabrica.Logar(email));
        }

        [Fact]
        public async Task CadastroComCamposInvalidosOuRepetidosDevolveAListaDeErros()
        {
            var existente = _fabrica.CriarUsuario(0);
            var invalido = await FabricaApi.Ler(await _fabrica.Cliente().PostAsJsonAsync("/api/Usuarios", new { nome = " ", inscricao = "123.456.789-00", email = "sem-arroba", senha = "x" }));
            var repetido = await FabricaApi.Ler(await _fabrica.Cliente().PostAsJsonAsync("/api/Usuarios", new { nome = "Outro", inscricao = existente.Inscricao, email = existente.Email, senha = "x" }));

            Assert.Equal(new[] { "Nome", "Inscricao", "Email" }, invalido.GetProperty("erro").EnumerateArray().Select(e => e.GetProperty("campo").GetString()));
            Assert.Equal(new[] { "CPF/CNPJ já cadastrado.", "E-mail já cadastrado." }, repetido.GetProperty("erro").EnumerateArray().Select(e => e.GetProperty("mensagem").GetString()));
        }

        [Fact]
        public async Task LoginPorDocumentoDaOJwtComAsUcsDoConsumidor()
        {
            var usuario = _fabrica.CriarUsuario();
            var outro = _fabrica.CriarUsuario(1);
            var jwt = await _fabrica.Logar(usuario.Inscricao);
            var ucDeOutro = await FabricaApi.Ler(await _fabrica.Cliente(jwt).GetAsync($"/api/Fatura/RecuperarAnosComFatura/{outro.Ucs[0]}"));
            var senhaErrada = await FabricaApi.Ler(await _fabrica.Cliente().PostAsJsonAsync("/api/Auth", new { login = usuario.Email, senha = "errada" }));
            var appSenhaErrada = await FabricaApi.Ler(await _fabrica.Cliente().PostAsJsonAsync("/api/Auth/App", new { login = usuario.Email, senha = "errada" }));
            var appDesconhecido = await FabricaApi.Ler(await _fabrica.Cliente().PostAsJsonAsync("/api/Auth/App", new { login = "ninguem@exemplo.com", senha = "x" }));
            var app = await _fabrica.Cliente().PostAsJsonAsync("/api/Auth/App", new { login = usuario.Email, senha = usuario.Senha });

            Assert.Equal(usuario.Ucs.Select(u => u.ToString()), Claims(jwt).GetProperty("uc").EnumerateArray().Select(c => c.GetString()));
            Assert.Equal(usuario.CodigoConsumidor.ToString(), Claims(jwt).GetProperty("codigoConsumidor").GetString());
            Assert.Equal("UC não pertence ao usuário.", ucDeOutro.GetProperty("mensagem").GetString());
            Assert.Equal("Credenciais inválidas.", senhaErrada.GetProperty("mensagem").GetString());
            Assert.Equal("Credenciais inválidas.", appSenhaErrada.GetProperty("mensagem").GetString());
            Assert.Equal("Credenciais inválidas.", appDesconhecido.GetProperty("mensagem").GetString());
            Assert.Equal(HttpStatusCode.OK, app.StatusCode);
        }

        [Fact]
        public async Task LoginSocialConfereOTokenNoProvedor()
        {
            var usuario = _fabrica.CriarUsuario();
            var cliente = _fabrica.Cliente();

            var cadastrado = await cliente.PostAsJsonAsync("/api/Auth/Social", new { token = await FabricaApi.TokenSocial(usuario.Email) });
            var naoCadastrado = await FabricaApi.Ler(await cliente.PostAsJsonAsync("/api/Auth/Social", new { token = await FabricaApi.TokenSocial("desconhecido@exemplo.com") }));
            var invalido = await FabricaApi.Ler(await cliente.PostAsJsonAsync("/api/Auth/Social", new { token = "inventado" }));

            Assert.Equal(HttpStatusCode.OK, cadastrado.StatusCode);
            Assert.Equal("não cadastrado", naoCadastrado.GetProperty("mensagem").GetString());
            Assert.Equal("desconhecido@exemplo.com", naoCadastrado.GetProperty("dados").GetProperty("retorno").GetString());
            Assert.Equal("token inválido", invalido.GetProperty("mensagem").GetString());
        }

        [Fact]
        public async Task ChatBotIdentificaOClientePorDocumentoEUc()
        {
            var usuario = _fabrica.CriarUsuario();
            var outro = _fabrica.CriarUsuario(1);
            var cliente = _fabrica.Cliente();

            var valido = await FabricaApi.Ler(await cliente.PostAsJsonAsync("/api/Auth/ChatBot", new { inscricao = usuario.Inscricao, codigoUc = usuario.Ucs[1] }));
            var ucDeOutro = await cliente.PostAsJsonAsync("/api/Auth/ChatBot", new { inscricao = usuario.Inscricao, codigoUc = outro.Ucs[0] });

            var claims = Claims(valido.GetProperty("dados").GetProperty("token").GetString());
            Assert.Equal(usuario.Ucs.Length, claims.GetProperty("uc").GetArrayLength());
            Assert.Equal(HttpStatusCode.BadRequest, ucDeOutro.StatusCode);
        }

        [Fact]
        public async Task RedefinicaoDeSenhaPeloCodigoTrocaASenha()
        {
            var usuario = _fabrica.CriarUsuario(0);
            var cliente = _fabrica.Cliente();
            await cliente.PostAsJsonAsync("/api/Usuarios/EnviarTokenPorEmail", new { emailInscricao = usuario.Inscricao });
            var codigo = await FabricaApi.CodigoEnviado(usuario.Email);

            var codigoErrado = await cliente.GetAsync($"/api/Usuarios/ValidarCodigoRedefinicaoSenha/000000x/{usuario.Email}");
            var validado = await FabricaApi.Ler(await cliente.GetAsync($"/api/Usuarios/ValidarCodigoRedefinicaoSenha/{codigo}/{usuario.Email}"));
            var token = validado.GetProperty("dados").GetProperty("token").GetString();
            var redefinida = await cliente.PostAsJsonAsync("/api/Usuarios/RedefinirSenha", new { email = usuario.Email, token, novaSenha = "Nova456" });
            var tokenReusado = await cliente.PostAsJsonAsync("/api/Usuarios/RedefinirSenha", new { email = usuario.Email, token, novaSenha = "Outra789" });
            var senhaAntiga = await cliente.PostAsJsonAsync("/api/Auth", new { login = usuario.Email, senha = usuario.Senha });

            Assert.Equal(HttpStatusCode.BadRequest, codigoErrado.StatusCode);
            Assert.Equal(HttpStatusCode.OK, redefinida.StatusCode);
            Assert.Equal(HttpStatusCode.BadRequest, tokenReusado.StatusCode);
            Assert.Equal(HttpStatusCode.BadRequest, senhaAntiga.StatusCode);
            Assert.NotNull(await _fabrica.Logar(usuario.Email, "Nova456"));
        }

        [Fact]
        public async Task UsuarioLogadoLeSeusDadosSemOHash()
        {
            var usuario = _fabrica.CriarUsuario(0);
            var id = _fabrica.Consultar(c => c.Usuario.Single(u => u.Email == usuario.Email).Id);
            var cliente = await _fabrica.ClienteLogado(usuario);

            var corpo = await (await cliente.GetAsync($"/api/Usuarios/{id}")).Content.ReadAsStringAsync();

            Assert.Contains(usuario.Inscricao, corpo);
            Assert.DoesNotContain("senha", corpo, StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public async Task TrocaDeEmailPeloCodigoEnviadoAoNovoEndereco()
        {
            var usuario = _fabrica.CriarUsuario(0);
            var cliente = await _fabrica.ClienteLogado(usuario);
            var novoEmail = $"trocado{FabricaApi.Codigo()}@exemplo.com";

            await cliente.PostAsJsonAsync("/api/Usuarios/EnviarTokenEmailAutenticado", new { novoEmail });
            var alterado = await cliente.PostAsJsonAsync("/api/Usuarios/AlterarEmail", new { email = usuario.Email, novoEmail, codigo = await FabricaApi.CodigoEnviado(novoEmail) });

            Assert.Equal(HttpStatusCode.OK, alterado.StatusCode);
            Assert.NotNull(await _fabrica.Logar(novoEmail));
        }

        [Fact]
        public async Task PoliticaDePrivacidadeAceiteEUrl()
        {
            var usuario = _fabrica.CriarUsuario(0);
            _fabrica.Inserir(new ParamComOutros { UrlPoliticaPrivacidade = "https://exemplo.com/privacidade" });
            var cliente = _fabrica.Cliente();

            var antes = await FabricaApi.Ler(await cliente.GetAsync($"/api/Usuarios/RecuperarAceitePoliticaPrivacidade?emailInscricao={usuario.Email}"));
            await cliente.PostAsJsonAsync("/api/Usuarios/AceitarPoliticaPrivacidade", new { emailInscricao = usuario.Inscricao });
            var depois = await FabricaApi.Ler(await cliente.GetAsync($"/api/Usuarios/RecuperarAceitePoliticaPrivacidade?emailInscricao={usuario.Email}"));
            var url = await FabricaApi.Ler(await cliente.GetAsync("/api/PoliticaPrivacidade/RecuperarUrlPoliticaPrivacidade"));

            Assert.Equal(JsonValueKind.Null, antes.GetProperty("dados").ValueKind);
            Assert.Equal(DateTime.UtcNow.Year, depois.GetProperty("dados").GetDateTime().Year);
            Assert.StartsWith("https://", url.GetProperty("dados").GetString());
        }

        [Fact]
        public async Task ConsumidorDoUsuarioLogadoComSuasUcs()
        {
            var usuario = _fabrica.CriarUsuario();
            var cliente = await _fabrica.ClienteLogado(usuario);

            var dados = (await FabricaApi.Ler(await cliente.GetAsync("/api/Usuarios/Consumidor"))).GetProperty("dados");
            var existe = await FabricaApi.Ler(await cliente.GetAsync($"/api/Usuarios/ExisteConsumidorPorInscricao?inscricao={usuario.Inscricao}"));
            var naoExiste = await FabricaApi.Ler(await cliente.GetAsync($"/api/Usuarios/ExisteConsumidorPorInscricao?inscricao={FabricaApi.Cpf()}"));

            Assert.Equal(usuario.CodigoConsumidor, dados.GetProperty("consumidor").GetProperty("codigo").GetInt32());
            Assert.Equal(usuario.Ucs, dados.GetProperty("ucs").EnumerateArray().Select(u => u.GetProperty("codigo").GetInt64()));
            Assert.True(existe.GetProperty("dados").GetBoolean());
            Assert.False(naoExiste.GetProperty("dados").GetBoolean());
        }

        [Fact]
        public async Task AppRecebeSeuTokenExternoEOsDadosDoLogin()
        {
            var usuario = _fabrica.CriarUsuario();
            var cliente = await _fabrica.ClienteLogado(usuario);

            var token = await FabricaApi.Ler(await _fabrica.CreateClient().GetAsync("/api/TokenExternoApp/RecuperarTokenExternoMobile/9a27a7a8-7f6a-4bb3-b66f-270e4ec1f15e"));
            var guidDesconhecido = await _fabrica.CreateClient().GetAsync($"/api/TokenExternoApp/RecuperarTokenExternoMobile/{Guid.NewGuid()}");
            var dados = (await FabricaApi.Ler(await cliente.GetAsync("/api/AuthApp/RecuperarDadosLoginApp"))).GetProperty("dados");

            Assert.Equal("0bd21d7947b000191e42d13ec8c87d9c333d04008dde703e", token.GetProperty("dados").GetString());
            Assert.Equal(HttpStatusCode.BadRequest, guidDesconhecido.StatusCode);
            Assert.Equal(usuario.Email, dados.GetProperty("email").GetString());
            Assert.Equal(usuario.Ucs.Length, dados.GetProperty("ucs").GetArrayLength());
        }

        [Fact]
        public async Task UltimaEmpresaDoUsuarioLogado()
        {
            var cliente = await _fabrica.ClienteLogado(_fabrica.CriarUsuario(0));

            var dados = (await FabricaApi.Ler(await cliente.PostAsync("/api/UsuariosUltimaEmpresa/RecuperarUltimaEmpresaUsuario", null))).GetProperty("dados");

            Assert.Equal(1, dados.GetProperty("idICadEmpresa").GetInt32());
        }
    }
}
