using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using Seldavio.AgenciaVirtual.BFF.Dominio;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao
{
    public class AplicUsuarios : IAplicUsuarios
    {
        private const string FimMensagem = "\r\n\r\n\r\n\r\n";
        private static readonly HttpClient _cliente = new HttpClient();

        private readonly AgenciaVirtualContexto _contexto;
        private readonly EnvioEmail _envioEmail;
        private readonly GeradorToken _geradorToken;
        private readonly IConfiguration _configuracao;
        private readonly PasswordHasher<Usuario> _hasher = new PasswordHasher<Usuario>();

        public AplicUsuarios(AgenciaVirtualContexto contexto, EnvioEmail envioEmail, GeradorToken geradorToken, IConfiguration configuracao)
        {
            _contexto = contexto;
            _envioEmail = envioEmail;
            _geradorToken = geradorToken;
            _configuracao = configuracao;
        }

        public TokenDTO Autenticar(AutenticarDTO dto)
        {
            var usuario = BuscarPorEmailOuInscricao(dto.Login) ?? throw new Exception("Usuário não encontrado." + FimMensagem);

            if (_hasher.VerifyHashedPassword(usuario, usuario.SenhaHash, dto.Senha ?? "") == PasswordVerificationResult.Failed)
            {
                throw new Exception("Senha incorreta." + FimMensagem);
            }

            return GerarTokenUsuario(usuario);
        }

        public async Task<TokenDTO> AutenticarSocial(AutenticarSocialDTO dto)
        {
            var resposta = await _cliente.GetAsync(_configuracao["LoginSocial:Url"] + "?token=" + Uri.EscapeDataString(dto.Token ?? ""));

            if (!resposta.IsSuccessStatusCode)
            {
                throw new Exception("token inválido");
            }

            using var json = JsonDocument.Parse(await resposta.Content.ReadAsStringAsync());
            var email = json.RootElement.GetProperty("email").GetString();

            var usuario = BuscarPorEmailOuInscricao(email) ?? throw new Exception(email);

            return GerarTokenUsuario(usuario);
        }

        public TokenDTO AutenticarChatBot(AutenticarChatBotDTO dto)
        {
            var inscricao = Documento.SomenteDigitos(dto.Inscricao);
            var consumidor = _contexto.ConsumidorDaInscricao(inscricao);
            var ucs = _contexto.UcsDaInscricao(inscricao).Select(u => u.Codigo).ToList();

            if (consumidor == null || !ucs.Contains(dto.CodigoUc))
            {
                throw new Exception("Não encontramos a UC informada para este CPF/CNPJ.");
            }

            return _geradorToken.Gerar(null, null, inscricao, consumidor.Codigo, ucs);
        }

        public TokenDTO AutenticarApp(AutenticarDTO dto)
        {
            return Autenticar(dto);
        }

        public RetAutenticarDTO CriarUsuario(InserirUsuarioDTO dto)
        {
            var email = dto.Email?.Trim().ToLowerInvariant();
            var inscricao = Documento.SomenteDigitos(dto.Inscricao);
            var erros = new List<object>();

            if (string.IsNullOrWhiteSpace(dto.Nome))
            {
                erros.Add(new { campo = "Nome", mensagem = "Informe o nome." });
            }

            if (!Documento.InscricaoValida(inscricao))
            {
                erros.Add(new { campo = "Inscricao", mensagem = "CPF/CNPJ inválido." });
            }
            else if (_contexto.Usuario.Any(u => u.Inscricao == inscricao))
            {
                erros.Add(new { campo = "Inscricao", mensagem = "CPF/CNPJ já cadastrado." });
            }

            if (!EmailValido(email))
            {
                erros.Add(new { campo = "Email", mensagem = "E-mail inválido." });
            }
            else if (_contexto.Usuario.Any(u => u.Email == email))
            {
                erros.Add(new { campo = "Email", mensagem = "E-mail já cadastrado." });
            }

            if (string.IsNullOrEmpty(dto.Senha))
            {
                erros.Add(new { campo = "Senha", mensagem = "Informe a senha." });
            }

            if (erros.Any())
            {
                throw new Exception(JsonConvert.SerializeObject(erros));
            }

            var usuario = new Usuario
            {
                Id = Guid.NewGuid(),
                Nome = dto.Nome.Trim(),
                Inscricao = inscricao,
                Email = email,
                Telefone = dto.Telefone,
                DataCadastro = DateTime.UtcNow
            };
            usuario.SenhaHash = _hasher.HashPassword(usuario, dto.Senha);

            _contexto.Usuario.Add(usuario);
            EnviarCodigo(usuario, usuario.Email);

            return new RetAutenticarDTO { Id = usuario.Id, Nome = usuario.Nome, Email = usuario.Email };
        }

        public RetUsuarioDTO RecuperarUsuario(Guid idUsuario)
        {
            var usuario = _contexto.Usuario.Find(idUsuario) ?? throw new Exception("Usuário não encontrado.");

            return new RetUsuarioDTO
            {
                Id = usuario.Id,
                Nome = usuario.Nome,
                Email = usuario.Email,
                Inscricao = usuario.Inscricao,
                Telefone = usuario.Telefone,
                Ativo = usuario.Ativo,
                DataAceitePoliticaPrivacidade = usuario.DataAceitePoliticaPrivacidade
            };
        }

        public void VerificacaoEmail(VerificacaoEmailDTO dto)
        {
            var usuario = BuscarPorEmailOuInscricao(dto.EmailInscricao, false)
                ?? throw new Exception("Nenhum usuário correspondente a esse e-mail ou documento." + FimMensagem);

            EnviarCodigo(usuario, usuario.Email);
        }

        public void AlteracaoCadastral(AlteracaoCadastralDTO dto)
        {
            var email = dto.NovoEmail?.Trim().ToLowerInvariant();

            if (!EmailValido(email))
            {
                throw new Exception("E-mail inválido.");
            }

            if (_contexto.Usuario.Any(u => u.Email == email))
            {
                throw new Exception("E-mail já cadastrado.");
            }

            var usuario = _contexto.Usuario.Find(DadosTokenHelper.Dados().IdUsuario) ?? throw new Exception("Usuário não encontrado.");
            usuario.EmailNovo = email;
            EnviarCodigo(usuario, email);
        }

        public void RedefinirSenha(RedefinirSenhaDTO dto)
        {
            var usuario = BuscarPorEmailOuInscricao(dto.Email, false);

            if (usuario == null || usuario.TokenRedefinicaoSenha == null || usuario.TokenRedefinicaoSenha != dto.Token || usuario.ValidadeTokenRedefinicaoSenha < DateTime.UtcNow)
            {
                throw new Exception("Token de redefinição de senha inválido ou expirado.");
            }

            if (string.IsNullOrEmpty(dto.NovaSenha))
            {
                throw new Exception("Informe a nova senha.");
            }

            usuario.SenhaHash = _hasher.HashPassword(usuario, dto.NovaSenha);
            usuario.TokenRedefinicaoSenha = null;
            usuario.ValidadeTokenRedefinicaoSenha = null;
            _contexto.SaveChanges();
        }

        public void ValidarTokenEmail(TokenEVerificacaoDTO dto)
        {
            ValidarCodigo(dto.Email, dto.Token);
        }

        public void LiberarAutenticacao(TokenVerificacaoDTO dto)
        {
            var usuario = ValidarCodigo(dto.Email, dto.Token);
            usuario.Ativo = true;
            usuario.CodigoVerificacao = null;
            _contexto.SaveChanges();
        }

        public string RecuperarAceitePoliticaPrivacidade(string emailInscricao)
        {
            var usuario = BuscarPorEmailOuInscricao(emailInscricao, false) ?? throw new Exception("Usuário não encontrado.");

            return usuario.DataAceitePoliticaPrivacidade?.ToString("yyyy-MM-ddTHH:mm:ssZ");
        }

        public void AceitarPoliticaPrivacidade(AceitarPoliticaPrivacidadeDTO dto)
        {
            var usuario = BuscarPorEmailOuInscricao(dto.EmailInscricao, false) ?? throw new Exception("Usuário não encontrado.");
            usuario.DataAceitePoliticaPrivacidade = DateTime.UtcNow;
            _contexto.SaveChanges();
        }

        public void AlterarEmail(AlterarEmailDTO dto)
        {
            var usuario = ValidarCodigo(dto.Email, dto.Codigo);
            var novoEmail = dto.NovoEmail?.Trim().ToLowerInvariant();

            if (usuario.EmailNovo == null || usuario.EmailNovo != novoEmail)
            {
                throw new Exception("O novo e-mail não corresponde ao que recebeu o código.");
            }

            usuario.Email = novoEmail;
            usuario.EmailNovo = null;
            usuario.CodigoVerificacao = null;
            _contexto.SaveChanges();
        }

        public bool ExisteConsumidorPorInscricao(string inscricao)
        {
            return _contexto.ConsumidorDaInscricao(Documento.SomenteDigitos(inscricao)) != null;
        }

        public string ValidarCodigoRedefinicaoSenha(ValidarCodigoRedefinicaoSenhaDTO dto)
        {
            var usuario = ValidarCodigo(dto.Email, dto.Codigo);
            usuario.CodigoVerificacao = null;
            usuario.TokenRedefinicaoSenha = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
            usuario.ValidadeTokenRedefinicaoSenha = DateTime.UtcNow.AddMinutes(30);
            _contexto.SaveChanges();

            return usuario.TokenRedefinicaoSenha;
        }

        public void ValidarUsuarioLogadoPorEmail(string email)
        {
            if (!string.Equals(DadosTokenHelper.Dados().Email, email?.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("O e-mail informado não é o do usuário logado.");
            }
        }

        public string BuscarInscricaoUsuario()
        {
            return DadosTokenHelper.Dados().Inscricao;
        }

        private Usuario BuscarPorEmailOuInscricao(string emailOuInscricao, bool somenteAtivo = true)
        {
            var email = emailOuInscricao?.Trim().ToLowerInvariant() ?? "";
            var inscricao = email.Contains('@') ? "" : Documento.SomenteDigitos(emailOuInscricao);
            var usuario = _contexto.Usuario.FirstOrDefault(u => u.Email == email || (inscricao != "" && u.Inscricao == inscricao));

            if (usuario != null && somenteAtivo && !usuario.Ativo)
            {
                throw new Exception("Usuário inativo." + FimMensagem);
            }

            return usuario;
        }

        private Usuario ValidarCodigo(string email, string codigo)
        {
            var usuario = BuscarPorEmailOuInscricao(email, false);

            if (usuario == null || usuario.CodigoVerificacao == null || usuario.CodigoVerificacao != codigo?.Trim() || usuario.ValidadeCodigoVerificacao < DateTime.UtcNow)
            {
                throw new Exception("Código inválido ou expirado.");
            }

            return usuario;
        }

        private void EnviarCodigo(Usuario usuario, string email)
        {
            usuario.CodigoVerificacao = RandomNumberGenerator.GetInt32(0, 1000000).ToString("D6");
            usuario.ValidadeCodigoVerificacao = DateTime.UtcNow.AddMinutes(30);
            _contexto.SaveChanges();

            _envioEmail.Enviar(email, "Código de verificação", $"Olá, {usuario.Nome}. Seu código de verificação é {usuario.CodigoVerificacao}. Ele vale por 30 minutos.");
        }

        private TokenDTO GerarTokenUsuario(Usuario usuario)
        {
            var consumidor = _contexto.ConsumidorDaInscricao(usuario.Inscricao);
            var ucs = _contexto.UcsDaInscricao(usuario.Inscricao).Select(u => u.Codigo);

            return _geradorToken.Gerar(usuario.Id, usuario.Email, usuario.Inscricao, consumidor?.Codigo, ucs);
        }

        internal static bool EmailValido(string email)
        {
            return !string.IsNullOrEmpty(email) && MailAddress.TryCreate(email, out var endereco) && endereco.Address == email && email.Contains('.');
        }
    }
}
