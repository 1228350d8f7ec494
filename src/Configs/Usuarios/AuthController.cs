/*
 * Exposes four POST endpoints under api/Auth that turn a login request into a token by calling one
 * IAplicUsuarios method and wrapping its result with RetSucesso. Exceptions are turned into
 * RetErro responses. Wrong-password, unknown-user and inactive-user failures all return the same
 * "Credenciais inválidas." text, so the response does not reveal which check failed. Any other
 * exception goes through uTratar, whose text becomes the error message.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Swashbuckle.AspNetCore.Annotations;
using System.Security.Claims;
using Seldavio.AgenciaVirtual.BFF.Dominio;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.Configs.Usuarios
{
    /// <summary>
    /// Set on the class, so it applies to every action below.
    /// </summary>
    [AutorizacaoTokenExterno]
    [Route("api/Auth")]
    public class AuthController : ControllerSeldavioBase
    {
        #region Métodos Construtor/Privados

        private readonly IConfiguration _configuracao;
        /// <summary>
        /// Each action calls exactly one method of this service.
        /// </summary>
        private readonly IAplicUsuarios _aplicUsuarios;

        /// <summary>
        /// Construtor do controller
        /// </summary>
        /// <param name="configuracao">configurações</param>
        /// <param name="aplicUsuarios">aplicação usuarios</param>
        public AuthController(
            IConfiguration configuracao
            , IAplicUsuarios aplicUsuarios
            )
        {
            _configuracao = configuracao;
            _aplicUsuarios = aplicUsuarios;
        }



        #endregion

        #region Métodos Públicos
        /// <summary>
        /// autentica usuario
        /// </summary>
        /// <param name="dto">Objeto Autenticação</param>
        [HttpPost]
        [SwaggerResponse(200, Type = typeof(TokenDTO))]
        public IActionResult Autenticar([FromBody]AutenticarDTO dto)
        {
            try
            {
                // The returned object is passed unchanged as the success payload.
                var consultaDTO = _aplicUsuarios.Autenticar(dto);

                return RetSucesso("token gerado com sucesso.", consultaDTO);
            }
            catch (System.Exception ex) when (ex.Message.Contains("Senha incorreta.") || ex.Message.Contains("Usuário não encontrado.") || ex.Message.Contains("Usuário inativo."))
            {
                // The filter matches by substring, so a message that contains one of the three
                // texts plus extra text also gets the generic reply; this clause must stay above
                // the unfiltered catch, or it would never be reached.
                return RetErro("Credenciais inválidas.");
            }
            catch (System.Exception ex)
            {
                // All failures not matched above are reported through uTratar.
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        /// realiza login social
        /// </summary>
        /// <param name="dto">dados informados pelo usuario</param>
        [HttpPost("Social")]
        [SwaggerResponse(200, Type = typeof(TokenDTO))]
        public IActionResult LoginSocial([FromBody]AutenticarSocialDTO dto)
        {
            try
            {
                // Result blocks until the task finishes, and a failure inside it arrives wrapped
                // in an AggregateException; GetBaseException below unwraps it to the innermost
                // exception.
                var consultaDTO = _aplicUsuarios.AutenticarSocial(dto).Result;

                return RetSucesso("token gerado com sucesso.", consultaDTO);
            }
            catch (System.Exception ex) when (ex.Message.Contains("@"))
            {
                // Any message containing "@" counts as "not registered", and the innermost message
                // goes back in the payload as retorno. This clause is checked first, so a message
                // holding both "@" and "Senha incorreta." gets "não cadastrado".
                var mensagem = new { retorno = ex.GetBaseException().Message };

                return RetErro("não cadastrado", mensagem);
            }
            catch (System.Exception ex) when (ex.Message.Contains("Senha incorreta.") || ex.Message.Contains("Usuário não encontrado.") || ex.Message.Contains("Usuário inativo."))
            {
                return RetErro("Credenciais inválidas.");
            }
            catch (System.Exception ex) when (ex.Message.Contains("token inválido"))
            {
                // Any message containing "token inválido" gets this fixed reply.
                return RetErro("token inválido");
            }
            catch (System.Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        /// autenticar chatbot
        /// </summary>
        [HttpPost("ChatBot")]
        [SwaggerResponse(200, Type = typeof(TokenDTO))]
        public IActionResult AutenticarChatBot([FromBody]AutenticarChatBotDTO dto)
        {
            try
            {
                // No credential mapping here, so every failure goes through uTratar.
                var consultaDTO = _aplicUsuarios.AutenticarChatBot(dto);

                return RetSucesso("token gerado com sucesso.", consultaDTO);
            }
            catch (System.Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        /// Autenticar aplicativo Condominio
        /// </summary>
        [HttpPost("App")]
        [SwaggerResponse(200, Type = typeof(TokenDTO))]
        public IActionResult AutenticarApp([FromBody]AutenticarDTO dto)

        {
            try
            {
                var consultaDTO = _aplicUsuarios.AutenticarApp(dto);

                return RetSucesso("token gerado com sucesso.", consultaDTO);
            }
            catch (System.Exception ex) when (ex.Message == "Senha incorreta.\r\n\r\n\r\n\r\n" || ex.Message == "Usuário não encontrado.\r\n\r\n\r\n\r\n" || ex.Message == "Usuário inativo.\r\n\r\n\r\n\r\n")
            {
                // Unlike Autenticar, this filter needs exact equality, including four trailing
                // CRLF pairs, so a bare "Senha incorreta." falls through to uTratar.
                return RetErro("Credenciais inválidas.");
            }
            catch (System.Exception ex)
            {
                // Everything else, including the bare credential messages, goes through uTratar.
                return RetErro(ex.uTratar());
            }
        }
        #endregion
    }
}
