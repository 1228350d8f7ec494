/*
 * Serves the convênio endpoints for a consumer unit. The listing action reads the UC code from the
 * query string, and the cancel and reactivate actions take a DTO from the request body. Each
 * action hands its input to the injected IAplicConveniosUc. Every action wraps its work in
 * try/catch and turns any exception into a RetErro response through uTratar, so callers always get
 * the base controller's result shape.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.Atendimentos
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/ConveniosUc")]
    public class ConveniosUcController : ControllerSeldavioBase
    {
        private readonly IAplicConveniosUc _aplicConveniosUc;

        public ConveniosUcController(IAplicConveniosUc aplicConveniosUc)
        {
            _aplicConveniosUc = aplicConveniosUc;
        }

        [HttpGet]
        [Route("RecuperarConvenios")]
        [SwaggerResponse(200, Type = typeof(List<ConvenioDTO>))]
        public IActionResult RecuperarConvenios([FromQuery] long codigoUc)
        {
            try
            {
                // Runs before the lookup, so if the UC check throws, the catch answers with an
                // error and RecuperarConvenios is never reached.
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var ret = _aplicConveniosUc.RecuperarConvenios(codigoUc);
                return RetSucesso("", ret);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpPost]
        [Route("CancelarConvenio")]
        public IActionResult CancelarConvenio([FromBody] CancelarConvenioDTO dto)
        {
            try
            {
                _aplicConveniosUc.CancelarConvenio(dto);
                // Cancel and reactivate send the same success text, and the response carries only
                // that message, with no data.
                return RetSucesso("Convênio alterado com sucesso!");
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpPost]
        [Route("ReativarConvenio")]
        public IActionResult ReativarConvenio([FromBody] ReativarConvenioDTO dto)
        {
            try
            {
                _aplicConveniosUc.ReativarConvenio(dto);
                return RetSucesso("Convênio alterado com sucesso!");
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
    }
}
