/*
 * Exposes one authenticated GET that returns the reading calendar for a consumer unit. The route
 * code is checked against the caller's token data and then handed to the injected calendar
 * service. The service result is wrapped by the base controller's success response, and any
 * exception on that path becomes an error response instead of escaping the action.
 */
using System;
using ApiSeldavio.AgenciaVirtual.BFF.Api.Controller.AppConsumidor;
using Microsoft.AspNetCore.Mvc;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.AgenciaVirtual.BFF.Infra.Filtro;
using Seldavio.NetCore.Api.Base;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.CalendarioLeituras;
using Seldavio.AgenciaVirtual.BFF.Api.Utilities;
using Seldavio.NetCore.Infra.Base;
using Microsoft.AspNetCore.Authorization;
using Api.Infra.Auth;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.App
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/CalendarioLeitura")]
    public class CalendarioLeituraController : ControllerSeldavioBase
    {
        private readonly IAplicCalendarioLeitura _aplicCalendarioLeitura;

        public CalendarioLeituraController(IAplicCalendarioLeitura aplicCalendarioLeitura)
        {
            _aplicCalendarioLeitura = aplicCalendarioLeitura;
        }

        [HttpGet("GetCalendarioLeituraPorUc/{codigoUc}")]
        public IActionResult GetCalendarioLeituraPorUc([FromRoute] long codigoUc)
        {
            try
            {
                // The token check runs before the query, so the service is reached only after this
                // call returns without throwing.
                DadosTokenHelper.Dados().UCValida(codigoUc);

                var result = _aplicCalendarioLeitura.RecuperarCalendarioLeitura( codigoUc);

                return RetSucesso("", result);
            }
            catch (Exception e)
            {
                return RetErro(ExtensaoException.uTratar(e));
            }
        }
    }
}
