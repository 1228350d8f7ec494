/*
 * End-to-end tests for the account and authentication API: registration and its email
 * confirmation, login by document, email, app, social token and chatbot, password reset, email
 * change, privacy-policy acceptance, consumer data and the app's external token. Tests use
 * FabricaApi to seed users and rows, read the codes mailed to an address through CodigoEnviado and
 * call endpoints through Resposta, which returns the parsed JSON body. Login answers are checked
 * by decoding the JWT payload with Claims. Several tests depend on the order of their calls,
 * because a code or token is issued by one request and used by a later one.
 */
using System;
using System.Linq;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Xunit;
using static Seldavio.AgenciaVirtual.BFF.Testes.FabricaApi;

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

        /// <summary>
        /// Takes the middle JWT segment, the payload, and changes the base64url characters '-' and
        /// '_' back to '+' and '/' so Convert can read them. The padding makes the length a
        /// multiple of 4: for a length of 10, (4 - 10 % 4) % 4 = 2, so two '=' are added, and for a
        /// length of 12 it adds none.
        /// </summary>
        private static JsonElement Claims(JsonElement token)
        {
            var corpo = token.GetProperty("token").GetString().Split('.')[1].Replace('-', '+').Replace('_', '/');
            return JsonDocument.Parse(Convert.FromBase64String(corpo.PadRight(corpo.Length + (4 - corpo.Length % 4) % 4, '='))).RootElement;
        }

        [Fact]
        public async Task CadastroCriaUsuarioInativoELiberaPeloCodigoEnviado()
        {
            var cliente = _fabrica.Cliente();
            // Builds a fresh address from the Inscricao of a throwaway user, so it differs from
            // the emails already registered.
            var email = _fabrica.CriarUsuario(0).Inscricao + "@novo.com";
            await Resposta(cliente, "/api/Usuarios", new { nome = "Novo", inscricao = Cpf(), email, senha = "Senha123" });

            // The new account is still inactive, so the correct password gets the same reply as a
            // wrong one.
            Assert.Equal("Credenciais inválidas.", (await Resposta(cliente, "/api/Auth", new { login = email, senha = "Senha123" })).GetString());
            // A registered email and an unknown one both get a null body, so the two cases look
            // the same from outside.
            Assert.Equal(JsonValueKind.Null, (await Resposta(cliente, "/api/Usuarios/EnviarTokenPorEmail", new { emailInscricao = email })).ValueKind);
            Assert.Equal(JsonValueKind.Null, (await Resposta(cliente, "/api/Usuarios/EnviarTokenPorEmail", new { emailInscricao = "ninguem@exemplo.com" })).ValueKind);
            Assert.Equal("Código inválido ou expirado.", (await Resposta(cliente, "/api/Usuarios/ValidarTokenEmail", new { email, token = "abc" })).GetString());
            var codigo = await CodigoEnviado(email);
            // The same code is then accepted again by LiberarAutenticacao, so validating it does
            // not use it up; after that release, login succeeds.
            Assert.Equal(JsonValueKind.Null, (await Resposta(cliente, "/api/Usuarios/ValidarTokenEmail", new { email, token = codigo })).ValueKind);
            Assert.Equal(JsonValueKind.Null, (await Resposta(cliente, "/api/Usuarios/LiberarAutenticacao", new { email, token = codigo })).ValueKind);
            Assert.NotNull(await _fabrica.Logar(email));
        }

        [Fact]
        public async Task CadastroComCamposInvalidosOuRepetidosDevolveAListaDeErros()
        {
            var existente = _fabrica.CriarUsuario(0);
            // The exact sequence shows that the errors are listed per field in the order Nome,
            // Inscricao, Email, with no entry for the one-character password.
            var invalido = await Ler(await _fabrica.Cliente().PostAsJsonAsync("/api/Usuarios", new { nome = " ", inscricao = "123.456.789-00", email = "sem-arroba", senha = "x" }));
            var repetido = await Ler(await _fabrica.Cliente().PostAsJsonAsync("/api/Usuarios", new { nome = "Outro", inscricao = existente.Inscricao, email = existente.Email, senha = "x" }));

            Assert.Equal(new[] { "Nome", "Inscricao", "Email" }, invalido.GetProperty("erro").EnumerateArray().Select(e => e.GetProperty("campo").GetString()));
            // Duplicate checks report the document first and the email second.
            Assert.Equal(new[] { "CPF/CNPJ já cadastrado.", "E-mail já cadastrado." }, repetido.GetProperty("erro").EnumerateArray().Select(e => e.GetProperty("mensagem").GetString()));
        }

        [Fact]
        public async Task LoginPorDocumentoDaOJwtComAsUcsDoConsumidor()
        {
            var usuario = _fabrica.CriarUsuario();
            var cliente = _fabrica.Cliente();
            // Logs in with the document number, not the email; the uc claim must list the
            // consumer's units in the same order as usuario.Ucs.
            var claims = Claims(await Resposta(cliente, "/api/Auth", new { login = usuario.Inscricao, senha = usuario.Senha }));

            Assert.Equal(usuario.Ucs.Select(u => u.ToString()), claims.GetProperty("uc").EnumerateArray().Select(c => c.GetString()));
            Assert.Equal(usuario.CodigoConsumidor.ToString(), claims.GetProperty("codigoConsumidor").GetString());
            // A valid session asking for a unit owned by another consumer gets an ownership error
            // instead of data.
            Assert.Equal("UC não pertence ao usuário.", (await Resposta(await _fabrica.ClienteLogado(usuario), $"/api/Fatura/RecuperarAnosComFatura/{_fabrica.CriarUsuario(1).Ucs[0]}")).GetString());
            Assert.Equal("Credenciais inválidas.", (await Resposta(cliente, "/api/Auth", new { login = usuario.Email, senha = "errada" })).GetString());
            Assert.Equal("Credenciais inválidas.", (await Resposta(cliente, "/api/Auth/App", new { login = usuario.Email, senha = "errada" })).GetString());
            // An unknown login gets the same message as a wrong password.
            Assert.Equal("Credenciais inválidas.", (await Resposta(cliente, "/api/Auth/App", new { login = "ninguem@exemplo.com", senha = "x" })).GetString());
            Assert.Equal(usuario.Ucs.Length, Claims(await Resposta(cliente, "/api/Auth/App", new { login = usuario.Email, senha = usuario.Senha })).GetProperty("uc").GetArrayLength());
        }

        [Fact]
        public async Task LoginSocialConfereOTokenNoProvedor()
        {
            var usuario = _fabrica.CriarUsuario();
            var cliente = _fabrica.Cliente();
            // TokenSocial gets a token from the provider for the given email. An email with no
            // account yields "não cadastrado", and that email is echoed back in dados.retorno.
            var naoCadastrado = await Ler(await cliente.PostAsJsonAsync("/api/Auth/Social", new { token = await TokenSocial("desconhecido@exemplo.com") }));

            Assert.Equal(usuario.Ucs.Length, Claims(await Resposta(cliente, "/api/Auth/Social", new { token = await TokenSocial(usuario.Email) })).GetProperty("uc").GetArrayLength());
            Assert.Equal("não cadastrado", naoCadastrado.GetProperty("mensagem").GetString());
            Assert.Equal("desconhecido@exemplo.com", naoCadastrado.GetProperty("dados").GetProperty("retorno").GetString());
            // A made-up token is refused before any user lookup.
            Assert.Equal("token inválido", (await Resposta(cliente, "/api/Auth/Social", new { token = "inventado" })).GetString());
        }

        [Fact]
        public async Task ChatBotIdentificaOClientePorDocumentoEUc()
        {
            var usuario = _fabrica.CriarUsuario();
            var cliente = _fabrica.Cliente();

            // A document paired with one of the user's own units returns a JWT that carries all of
            // the user's units.
            Assert.Equal(usuario.Ucs.Length, Claims(await Resposta(cliente, "/api/Auth/ChatBot", new { inscricao = usuario.Inscricao, codigoUc = usuario.Ucs[1] })).GetProperty("uc").GetArrayLength());
            // A unit from another consumer returns a plain string instead of a token object.
            Assert.Equal(JsonValueKind.String, (await Resposta(cliente, "/api/Auth/ChatBot", new { inscricao = usuario.Inscricao, codigoUc = _fabrica.CriarUsuario(1).Ucs[0] })).ValueKind);
        }

        [Fact]
        public async Task RedefinicaoDeSenhaPeloCodigoTrocaASenha()
        {
            var usuario = _fabrica.CriarUsuario(0);
            var cliente = _fabrica.Cliente();
            // The code is requested by Inscricao but read from the user's email, so a request by
            // document sends the code to the registered address.
            await Resposta(cliente, "/api/Usuarios/EnviarTokenPorEmail", new { emailInscricao = usuario.Inscricao });

            Assert.Equal("Código inválido ou expirado.", (await Resposta(cliente, $"/api/Usuarios/ValidarCodigoRedefinicaoSenha/000000x/{usuario.Email}")).GetString());
            // A valid code is exchanged for a reset token, and RedefinirSenha needs that token
            // rather than the code.
            var token = (await Resposta(cliente, $"/api/Usuarios/ValidarCodigoRedefinicaoSenha/{await CodigoEnviado(usuario.Email)}/{usuario.Email}")).GetProperty("token").GetString();
            Assert.Equal(JsonValueKind.Null, (await Resposta(cliente, "/api/Usuarios/RedefinirSenha", new { email = usuario.Email, token, novaSenha = "Nova456" })).ValueKind);
            // A second reset with the same token returns an error string, so the token is good for
            // a single reset.
            Assert.Equal(JsonValueKind.String, (await Resposta(cliente, "/api/Usuarios/RedefinirSenha", new { email = usuario.Email, token, novaSenha = "Outra789" })).ValueKind);
            Assert.Equal("Credenciais inválidas.", (await Resposta(cliente, "/api/Auth", new { login = usuario.Email, senha = usuario.Senha })).GetString());
            Assert.NotNull(await _fabrica.Logar(usuario.Email, "Nova456"));
        }

        [Fact]
        public async Task UsuarioLogadoLeSeusDadosSemOHash()
        {
            var usuario = _fabrica.CriarUsuario(0);
            // Reads the user's Id straight from the database because the route needs the Id, not
            // the email.
            var id = _fabrica.Consultar(c => c.Usuario.Single(u => u.Email == usuario.Email).Id);

            var corpo = await (await (await _fabrica.ClienteLogado(usuario)).GetAsync($"/api/Usuarios/{id}")).Content.ReadAsStringAsync();

            Assert.Contains(usuario.Inscricao, corpo);
            // The check ignores case, so no text "senha" in any casing may appear in the body.
            Assert.DoesNotContain("senha", corpo, StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public async Task TrocaDeEmailPeloCodigoEnviadoAoNovoEndereco()
        {
            var usuario = _fabrica.CriarUsuario(0);
            var cliente = await _fabrica.ClienteLogado(usuario);
            var novoEmail = $"trocado{Codigo()}@exemplo.com";

            // The code goes to the new address; AlterarEmail then takes the current email, the new
            // one and that code.
            await Resposta(cliente, "/api/Usuarios/EnviarTokenEmailAutenticado", new { novoEmail });

            Assert.Equal(JsonValueKind.Null, (await Resposta(cliente, "/api/Usuarios/AlterarEmail", new { email = usuario.Email, novoEmail, codigo = await CodigoEnviado(novoEmail) })).ValueKind);
            Assert.NotNull(await _fabrica.Logar(novoEmail));
        }

        [Fact]
        public async Task PoliticaDePrivacidadeAceiteEUrl()
        {
            var usuario = _fabrica.CriarUsuario(0);
            // Seeds the parameter row the policy-URL endpoint reads from.
            _fabrica.Inserir(new ParamComOutros { UrlPoliticaPrivacidade = "https://exemplo.com/privacidade" });
            var cliente = _fabrica.Cliente();
            var aceite = $"/api/Usuarios/RecuperarAceitePoliticaPrivacidade?emailInscricao={usuario.Email}";

            // Before acceptance, the acceptance date is null. Acceptance is then recorded by
            // Inscricao but looked up by email, and both refer to the same user.
            Assert.Equal(JsonValueKind.Null, (await Resposta(cliente, aceite)).ValueKind);
            await Resposta(cliente, "/api/Usuarios/AceitarPoliticaPrivacidade", new { emailInscricao = usuario.Inscricao });
            Assert.Equal(DateTime.UtcNow.Year, (await Resposta(cliente, aceite)).GetDateTime().Year);
            Assert.StartsWith("https://", (await Resposta(cliente, "/api/PoliticaPrivacidade/RecuperarUrlPoliticaPrivacidade")).GetString());
        }

        [Fact]
        public async Task ConsumidorDoUsuarioLogadoComSuasUcs()
        {
            var usuario = _fabrica.CriarUsuario();
            var cliente = await _fabrica.ClienteLogado(usuario);
            var dados = await Resposta(cliente, "/api/Usuarios/Consumidor");

            Assert.Equal(usuario.CodigoConsumidor, dados.GetProperty("consumidor").GetProperty("codigo").GetInt32());
            Assert.Equal(usuario.Ucs, dados.GetProperty("ucs").EnumerateArray().Select(u => u.GetProperty("codigo").GetInt64()));
            Assert.True((await Resposta(cliente, $"/api/Usuarios/ExisteConsumidorPorInscricao?inscricao={usuario.Inscricao}")).GetBoolean());
            // A freshly generated CPF belongs to no consumer, so the check returns false.
            Assert.False((await Resposta(cliente, $"/api/Usuarios/ExisteConsumidorPorInscricao?inscricao={Cpf()}")).GetBoolean());
        }

        [Fact]
        public async Task AppRecebeSeuTokenExternoEOsDadosDoLogin()
        {
            var usuario = _fabrica.CriarUsuario();
            var dados = await Resposta(await _fabrica.ClienteLogado(usuario), "/api/AuthApp/RecuperarDadosLoginApp");

            // An unauthenticated client with the seeded guid gets the stored token back, while a
            // random guid gets the not-found message.
            Assert.Equal("0bd21d7947b000191e42d13ec8c87d9c333d04008dde703e", (await Resposta(_fabrica.CreateClient(), "/api/TokenExternoApp/RecuperarTokenExternoMobile/9a27a7a8-7f6a-4bb3-b66f-270e4ec1f15e")).GetString());
            Assert.Equal("Token externo não encontrado para o guid informado.", (await Resposta(_fabrica.CreateClient(), $"/api/TokenExternoApp/RecuperarTokenExternoMobile/{Guid.NewGuid()}")).GetString());
            Assert.Equal(usuario.Email, dados.GetProperty("email").GetString());
            Assert.Equal(usuario.Ucs.Length, dados.GetProperty("ucs").GetArrayLength());
        }

        [Fact]
        public async Task UltimaEmpresaDoUsuarioLogado()
        {
            // Posts an empty body and expects the last-company id to be 1 for a newly created
            // user.
            var dados = await Resposta(await _fabrica.ClienteLogado(_fabrica.CriarUsuario(0)), "/api/UsuariosUltimaEmpresa/RecuperarUltimaEmpresaUsuario", new { });

            Assert.Equal(1, dados.GetProperty("idICadEmpresa").GetInt32());
        }
    }
}
