/*
 * Serves the login data the mobile app needs through one GET, for callers that pass both the
 * external-token filter and ASP.NET's Authorize requirement. The action takes no parameters. It
 * asks the injected auth service for the data and wraps the result as a success, while any thrown
 * exception is turned into an error response through uTratar.
 */
using System;
using ApiSeldavio.AgenciaVirtual.BFF.Api.Controller.AppConsumidor;
using Microsoft.AspNetCore.Mvc;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.AgenciaVirtual.BFF.Infra.Filtro;
using Seldavio.NetCore.Api.Base;
using Seldavio.AgenciaVirtual.BFF.Api.Utilities;
using Seldavio.NetCore.Infra.Base;
using Microsoft.AspNetCore.Authorization;
using Api.Infra.Auth;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.AuthApp;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.DesligamentosProgramados;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.AppConsumidor
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/AuthApp")]
    public class AuthAppController : ControllerSeldavioBase
    {
        private readonly IAplicAuthApp _aplicAuthApp;

        public AuthAppController(IAplicAuthApp aplicAuthApp)
        {
            _aplicAuthApp = aplicAuthApp;
        }

        [HttpGet("RecuperarDadosLoginApp")]
        public IActionResult RecuperarDadosLoginApp()
        {
            try
            {
                // No UC code is involved here, so no token UC check runs before the call.
                var result = _aplicAuthApp.RecuperarDadosLoginUcMobile();
                return RetSucesso("", result);
            }
            catch (Exception e)
            {

                return RetErro(ExtensaoException.uTratar(e));
            }
        }
    }
}
