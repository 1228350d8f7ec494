/*
 * Exposes the user account endpoints under api/Usuarios: creation, lookup, e-mail tokens, password
 * reset, privacy policy acceptance, e-mail change and consumer lookups. Each action passes its
 * input to IAplicUsuarios or IAplicConsumidor and wraps the outcome with RetSucesso, so the
 * business rules live in those services. AutorizacaoTokenExterno covers the whole class, and the
 * actions marked Authorize also need an authenticated user. Failures are reported in three ways,
 * so error shapes differ per endpoint: the uTratar text, the base exception's message with its
 * Data, or the plain message.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using Swashbuckle.AspNetCore.Annotations;
using System;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.Infra.IntegracaoSeldavioGeral;
using Seldavio.AgenciaVirtual.BFF.Dominio;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.Configs.Usuarios
{
    [AutorizacaoTokenExterno]
    [Route("api/Usuarios")]
    public class UsuariosController : ControllerSeldavioBase
    {
        private readonly IConfiguration _configuracao;
        private readonly ISeldavioGeralHelper _seldavioGeralHelper;
        private readonly IAplicUsuarios _aplicUsuarios;
        private readonly IAplicConsumidor _aplicConsumidor;

        public UsuariosController(
            IConfiguration configuracao,
            ISeldavioGeralHelper seldavioGeralHelper,
            IAplicUsuarios aplicUsuarios,
            IAplicConsumidor aplicConsumidor
        )
        {
            _configuracao = configuracao;
            _seldavioGeralHelper = seldavioGeralHelper;
            _aplicUsuarios = aplicUsuarios;
            _aplicConsumidor = aplicConsumidor;
        }

        /// <summary>
        /// Unlike the other actions, failure here answers with a plain 400 whose erro field is the
        /// uTratar text parsed as JSON, next to a fixed message.
        /// </summary>
        [HttpPost]
        [SwaggerResponse(200, Type = typeof(RetAutenticarDTO))]
        public IActionResult CriarUsuario([FromBody] InserirUsuarioDTO dto)
        {
            try
            {
                var usuario = _aplicUsuarios.CriarUsuario(dto);
                return RetSucesso("Usuário criado com sucesso!", usuario);
            }
            catch (Exception erro)
            {
                return BadRequest(new { erro = JsonConvert.DeserializeObject(ExtensaoException.uTratar(erro)), msg = "Informações inválidas." });
            }
        }

        /// <summary>
        /// Carries Authorize on top of the class attribute, and the Guid comes from the route
        /// segment.
        /// </summary>
        [Authorize]
        [HttpGet("{idUsuario}")]
        [SwaggerResponse(200, Type = typeof(RetUsuarioDTO))]
        public IActionResult RecuperarUsuario([FromRoute] Guid idUsuario)
        {
            try
            {
                var usuario = _aplicUsuarios.RecuperarUsuario(idUsuario);

                return RetSucesso("", usuario);
            }
            catch (Exception erro)
            {
                // Only the top exception's message is returned here, so text held by inner
                // exceptions is not shown.
                return RetErro(erro.Message);
            }
        }

        [HttpPost("EnviarTokenPorEmail")]
        [SwaggerResponse(200, Type = typeof(RetProtocoloDTO))]
        public IActionResult EnviarTokenPorEmail([FromBody] VerificacaoEmailDTO dto)
        {
            try
            {
                _aplicUsuarios.VerificacaoEmail(dto);
                return RetSucesso("Token enviado, caso não estiver na caixa de entrada, verifique seu e-mail!");
            }
            catch (Exception erro) when (erro.Message == "Nenhum usuário correspondente a esse e-mail ou documento.\r\n\r\n\r\n\r\n")
            {
                // The filter above matches the service's no-user message exactly, including its
                // four trailing line-break pairs. It answers with the same success text as a real
                // send, so the caller cannot tell whether the e-mail or document is registered.
                // Any change to that text sends the case to the general catch below.
                return RetSucesso("Token enviado, caso não estiver na caixa de entrada, verifique seu e-mail!");
            }
            catch (Exception erro)
            {
                // GetBaseException walks to the innermost exception, and that exception's message
                // and Data dictionary are returned together.
                return RetErro(erro.GetBaseException().Message, erro.GetBaseException().Data);
            }
        }

        [Authorize]
        [HttpPost("EnviarTokenEmailAutenticado")]
        [SwaggerResponse(200, Type = typeof(RetProtocoloDTO))]
        public IActionResult EnviarTokenPorEmailAutenticado([FromBody] AlteracaoCadastralDTO dto)
        {
            try
            {
                // Same flow as EnviarTokenPorEmail, but for a signed-in user and driven by
                // AlteracaoCadastral; the no-user case again looks like success.
                _aplicUsuarios.AlteracaoCadastral(dto);
                return RetSucesso("Token enviado, caso não estiver na caixa de entrada, verifique seu e-mail!");
            }
            catch (Exception erro) when (erro.Message == "Nenhum usuário correspondente a esse e-mail ou documento.\r\n\r\n\r\n\r\n")
            {
                return RetSucesso("Token enviado, caso não estiver na caixa de entrada, verifique seu e-mail!");
            }
            catch (Exception erro)
            {
                // Unlike the anonymous variant, other failures go through uTratar instead of the
                // base exception's message and Data.
                return RetErro(ExtensaoException.uTratar(erro));
            }
        }

        [HttpPost("RedefinirSenha")]
        [SwaggerResponse(200, Type = typeof(RetProtocoloDTO))]
        public IActionResult RedefinirSenha([FromBody] RedefinirSenhaDTO dto)
        {
            try
            {
                // Success is reported only when RedefinirSenha returns without throwing, and it
                // yields no value to pass back.
                _aplicUsuarios.RedefinirSenha(dto);
                return RetSucesso("Senha alterada com sucesso!");
            }
            catch (Exception erro)
            {
                return RetErro(ExtensaoException.uTratar(erro));
            }
        }

        [HttpPost("ValidarTokenEmail")]
        [SwaggerResponse(200, Type = typeof(RetProtocoloDTO))]
        public IActionResult ValidarTokenEmail([FromBody] TokenEVerificacaoDTO dto)
        {
            try
            {
                // Validity is signalled by the absence of an exception; any throw from the service
                // becomes an error response.
                _aplicUsuarios.ValidarTokenEmail(dto);
                return RetSucesso("Token está valido!");
            }
            catch (Exception erro)
            {
                return RetErro(ExtensaoException.uTratar(erro));
            }
        }

        [HttpPost("LiberarAutenticacao")]
        [SwaggerResponse(200, Type = typeof(RetProtocoloDTO))]
        public IActionResult LiberarAutenticacao([FromBody] TokenVerificacaoDTO dto)
        {
            try
            {
                _aplicUsuarios.LiberarAutenticacao(dto);
                return RetSucesso("Autenticacao liberada!");
            }
            catch (Exception erro)
            {
                return RetErro(ExtensaoException.uTratar(erro));
            }
        }

        [HttpGet("RecuperarAceitePoliticaPrivacidade")]
        [SwaggerResponse(200, Type = typeof(string))]
        public IActionResult RecuperarAceitePoliticaPrivacidade([FromQuery] string emailInscricao)
        {
            try
            {
                // Whatever the service returns is passed back unchanged as the response data.
                var dias = _aplicUsuarios.RecuperarAceitePoliticaPrivacidade(emailInscricao);

                return RetSucesso("", dias);
            }
            catch (Exception erro)
            {
                return RetErro(erro.GetBaseException().Message, erro.GetBaseException().Data);
            }
        }

        [HttpPost("AceitarPoliticaPrivacidade")]
        public IActionResult AceitarPoliticaPrivacidade([FromBody] AceitarPoliticaPrivacidadeDTO dto)
        {
            try
            {
                _aplicUsuarios.AceitarPoliticaPrivacidade(dto);

                return RetSucesso("");
            }
            catch (Exception erro)
            {
                return RetErro(erro.GetBaseException().Message, erro.GetBaseException().Data);
            }
        }

        [Authorize]
        [HttpGet("Consumidor")]
        [SwaggerResponse(200, Type = typeof(InformacoesConsumidorDTO))]
        public IActionResult BuscarInformacoesConsumidor()
        {
            try
            {
                // No input is read here, so which consumer's information comes back is decided
                // inside IAplicConsumidor.
                var informacoes = _aplicConsumidor.BuscarInformacoesConsumidor();

                return RetSucesso("", informacoes);
            }
            catch (Exception erro)
            {
                return RetErro(ExtensaoException.uTratar(erro));
            }
        }

        [HttpPost("AlterarEmail")]
        [SwaggerResponse(200, Type = typeof(RetProtocoloDTO))]
        public IActionResult AlterarEmail([FromBody] AlterarEmailDTO dto)
        {
            try
            {
                // Errors here keep the innermost exception's Data, so any extra entries the
                // service attached reach the caller.
                _aplicUsuarios.AlterarEmail(dto);

                return RetSucesso("E-mail alterado com sucesso!");
            }
            catch (Exception ex)
            {
                return RetErro(ex.GetBaseException().Message, ex.GetBaseException().Data);
            }
        }

        [HttpGet("ExisteConsumidorPorInscricao")]
        [SwaggerResponse(200, Type = typeof(bool))]
        public IActionResult ExisteConsumidorPorInscricao([FromQuery] string inscricao)
        {
            try
            {
                // The bool from the service is sent as data with an empty message, so false is
                // still a success response, not an error.
                var resultado = _aplicUsuarios.ExisteConsumidorPorInscricao(inscricao);

                return RetSucesso("", resultado);
            }
            catch (Exception erro)
            {
                return RetErro(ExtensaoException.uTratar(erro));
            }
        }

        [HttpGet("ValidarCodigoRedefinicaoSenha/{codigo}/{email}")]
        [SwaggerResponse(200, Type = typeof(string))]
        public IActionResult ValidarCodigoRedefinicaoSenha([FromRoute]string codigo, string email)
        {
            try
            {

                var dto = new ValidarCodigoRedefinicaoSenhaDTO { Email = email, Codigo = codigo };

                var token = _aplicUsuarios.ValidarCodigoRedefinicaoSenha(dto);

                // Wrapping the token in an anonymous object makes the response data an object with
                // a token field rather than a bare string.
                return RetSucesso("", new { token });
            }
            catch (Exception erro)
            {
                return RetErro(ExtensaoException.uTratar(erro));
            }
        }
    }
}
