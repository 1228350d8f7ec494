/*
 * Serves chatbot HTTP endpoints about consumer units. Each action forwards its query values or
 * body to one method of the injected IAplicAtendChatBot and wraps the outcome with the base
 * class's RetSucesso or RetErro. Every action except the phone lookup is marked [Authorize] and
 * first calls DadosTokenHelper.Dados().UCValida with the unit code before reaching the application
 * layer, so that check gates each unit-specific read and write. Any exception from the check, from
 * the application call or from a null body lands in the same catch, is passed through uTratar and
 * is returned via RetErro.
 */
using System;
using System.Collections.Generic;
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ChatBot
{
    /// <summary>
    /// The external-token attribute covers every action here. [Authorize] is placed on each action
    /// instead of on the class, which is what lets RecuperarUCsPeloFone run without it.
    /// </summary>
    [AutorizacaoTokenExterno]
    [Route("/api/AtendChatBot")]
    public class AtendChatBotController : ControllerSeldavioBase
    {
        /// <summary>
        /// This is the only dependency the actions delegate to; the controller keeps no other state
        /// between calls.
        /// </summary>
        private readonly IAplicAtendChatBot _aplicAtendChatBot;

        public AtendChatBotController(IAplicAtendChatBot aplicAtendChatBot)
        {
            _aplicAtendChatBot = aplicAtendChatBot;
        }

        /// <summary>
        /// The phone lookup is the one action with neither [Authorize] nor a UCValida call, since
        /// it takes no unit code to check. The fone string is handed to the application layer as
        /// received, including when it is missing from the query.
        /// </summary>
        [HttpGet("RecuperarUCsPeloFone")]
        [SwaggerResponse(200, Type = typeof(List<DadosRecuperaUcFone>))]
        public IActionResult RecuperarUCsPeloFone([FromQuery] string fone)
        {
            try
            {
                // RetSucesso gets an empty message and the application result as its payload, the
                // same shape every read action below uses.
                var ret = _aplicAtendChatBot.RecuperarUCsPeloFone(fone);
                return RetSucesso("", ret);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpGet("RecuperarDadosUC")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(DadosUcChatBotDTO))]
        public IActionResult RecuperarDadosUC([FromQuery] long codigoUc)
        {
            try
            {
                // The unit check runs before the application call, so when it throws the catch
                // returns the error and RecuperarDadosUC is never reached.
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var ret = _aplicAtendChatBot.RecuperarDadosUC(codigoUc);
                return RetSucesso("", ret);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpGet("RecuperarDadosDebitos")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(DadosDebitoChatBotDTO))]
        public IActionResult RecuperarDadosDebitos([FromQuery] long codigoUc, int codigoConsumidor)
        {
            try
            {
                // Only codigoUc goes through UCValida; codigoConsumidor is forwarded as received,
                // so the pair is checked on the unit alone.
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var ret = _aplicAtendChatBot.RecuperarDadosDebitos(codigoUc, codigoConsumidor);
                return RetSucesso("", ret);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpGet("RecuperaDadosInformarAutoLeitura")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(DadosCalendarioLeituraChatBotDTO))]
        public IActionResult RecuperaDadosInformarAutoLeitura([FromQuery] long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var ret = _aplicAtendChatBot.RecuperaDadosInformarAutoLeitura(codigoUc);
                return RetSucesso("", ret);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpGet("RecuperarDadosParaReligacao")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(DadosParaReligacaoChatBotDTO))]
        public IActionResult RecuperarDadosParaReligacao([FromQuery] long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var ret = _aplicAtendChatBot.RecuperarDadosParaReligacao(codigoUc);
                return RetSucesso("", ret);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpGet("RecuperarDadosSegundaVia")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(DadosSegundaViaChatBotDTO))]
        public IActionResult RecuperarDadosSegundaVia([FromQuery] long codigoUc, int codigoFatura)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var ret = _aplicAtendChatBot.RecuperarDadosSegundaVia(codigoUc, codigoFatura);
                return RetSucesso("", ret);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        /// The POST actions read the unit code from the body. A missing or unparseable body leaves
        /// dto null, so dto.CodigoUc throws inside the try and the request ends as an error
        /// response through RetErro.
        /// </summary>
        [HttpPost("InformarFaltaEnergia")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(int))]
        public IActionResult InformarFaltaEnergia([FromBody] InformarFaltaEnergiaChatBotDTO dto)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                _aplicAtendChatBot.InformarFaltaEnergia(dto);
                // Success here carries only the empty message and no payload.
                return RetSucesso("");
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpPost("InformarAutoLeitura")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(int))]
        public IActionResult InformarAutoLeitura([FromBody] InformarAutoLeituraChatBotDTO dto)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                _aplicAtendChatBot.InformarAutoLeitura(dto);
                return RetSucesso("");
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpPost("InformarServicoIluminacaoPublica")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(int))]
        public IActionResult InformarServicoIluminacaoPublica([FromBody] InformarServicoIluminacaoPublicaChatBotDTO dto)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                _aplicAtendChatBot.InformarServicoIluminacaoPublica(dto);
                return RetSucesso("");
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        /// GerarReligacao checks the unit code from its own body again, so a check passed earlier
        /// on RecuperarDadosParaReligacao does not carry over to this call.
        /// </summary>
        [HttpPost("GerarReligacao")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(int))]
        public IActionResult GerarReligacao([FromBody] GerarReligacaoChatBotDTO dto)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                _aplicAtendChatBot.GerarReligacao(dto);
                return RetSucesso("");
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        /// Unlike the other POST actions, this one returns the value produced by the application
        /// layer as the success payload.
        /// </summary>
        [HttpPost("RecuperarLinkPagtoFlexpag")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(int))]
        public IActionResult RecuperarLinkPagtoFlexpag([FromBody] RecuperarLinkPagtoFlexpagChatBotDTO dto)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                var ret = _aplicAtendChatBot.RecuperarLinkPagtoFlexpag(dto);
                return RetSucesso("", ret);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpGet("RecuperarUltimaFaturaUc")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(string))]
        public IActionResult RecuperarUltimaFaturaUc([FromQuery] long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var ret = _aplicAtendChatBot.RecuperarUltimaFaturaUc(codigoUc);
                return RetSucesso("", ret);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpGet("RecuperarDadosTotalDebitos")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(DadosTotalDebitosDTO))]
        public IActionResult RecuperarDadosTotalDebitos([FromQuery] long codigoUc, int codigoConsumidor)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                // This uses the same unit-only check as RecuperarDadosDebitos, and
                // codigoConsumidor again goes to the application layer unchecked.
                var ret = _aplicAtendChatBot.RecuperarDadosTotalDebitos(codigoUc, codigoConsumidor);
                return RetSucesso("", ret);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpGet("RecuperarDadosPix")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(DadosPixDTO))]
        public IActionResult RecuperarDadosPix([FromQuery] long codigoUc, int codigoFatura)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                // The invoice code is sent together with the unit code, but only the unit code
                // takes part in the check just above.
                var ret = _aplicAtendChatBot.RecuperarDadosPix(codigoUc, codigoFatura);
                return RetSucesso("", ret);
            }
            catch (Exception ex)
            {
                // This is the same error path as every action here: uTratar converts the exception
                // and RetErro wraps the result, so a failure at any step above reaches the client
                // the same way.
                return RetErro(ex.uTratar());
            }
        }
    }
}
