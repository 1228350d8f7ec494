/*
 * Returns the social-network links used by the mobile app through one parameterless GET. It
 * delegates to the injected CRM parameter service and wraps the result as a success, converting
 * any exception into an error response through uTratar.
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
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.ParamCrmApp;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.AppConsumidor
{
    /// <summary>
    /// The controller carries the external-token filter but not the Authorize attribute, so
    /// ASP.NET's authenticated-user requirement is not applied to this route.
    /// </summary>
    [AutorizacaoTokenExterno]
    [Route("api/ParamCrmApp")]
    public class ParamCrmAppController : ControllerSeldavioBase
    {
        private readonly IAplicParamCrmApp _aplicParamCrmApp;

        public ParamCrmAppController(IAplicParamCrmApp aplicParamCrmApp)
        {
            _aplicParamCrmApp = aplicParamCrmApp;
        }

        [HttpGet("RecuperarLinksRedeSocial")]
        public IActionResult RecuperarLinksRedeSocial()
        {
            try
            {
                var result = _aplicParamCrmApp.RecuperarLinksRedeSocial();

                return RetSucesso("", result);
            }
            catch (Exception e)
            {
                return RetErro(ExtensaoException.uTratar(e));
            }
        }
    }
}
