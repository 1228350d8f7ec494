/*
 * Exchanges a GUID from the route for an external mobile token through one GET. The GUID goes to
 * the auth service's TokenExternoMobile, and the result is wrapped as a success; any exception
 * becomes an error response through uTratar.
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
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.AuthApp;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.DesligamentosProgramados;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.AppConsumidor
{
    /// <summary>
    /// No authorization attribute or token filter decorates this controller, so requests reach it
    /// without the external-token filter that the other app controllers here use.
    /// </summary>
    [Route("api/TokenExternoApp")]
    public class TokenExternoAppController : ControllerSeldavioBase
    {
        private readonly IAplicAuthApp _aplicAuthApp;

        public TokenExternoAppController(IAplicAuthApp aplicAuthApp)
        {
            _aplicAuthApp = aplicAuthApp;
        }

        [HttpGet("RecuperarTokenExternoMobile/{guid}")]
        public IActionResult RecuperarTokenExternoMobile([FromRoute]Guid guid)
        {
            try
            {
                var result = _aplicAuthApp.TokenExternoMobile(guid);
                return RetSucesso("", result);
            }
            catch (Exception e)
            {
                return RetErro(ExtensaoException.uTratar(e));
            }
        }
    }
}
