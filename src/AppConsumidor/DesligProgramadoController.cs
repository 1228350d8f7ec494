/*
 * Lists scheduled outages for the mobile app through one GET. It forwards an optional UC code from
 * the query string to the injected outage service and wraps what it returns as a success;
 * exceptions become error responses through uTratar.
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
    /// <summary>
    /// Like the tariff-flag controller, this one has the external-token filter but no Authorize
    /// attribute.
    /// </summary>
    [AutorizacaoTokenExterno]
    [Route("api/DesligProgramadoMobile")]
    public class DesligProgramadoController : ControllerSeldavioBase
    {
        private readonly IAplicDesligProgramado _aplicDesligProgramado;

        public DesligProgramadoController(IAplicDesligProgramado aplicDesligProgramado)
        {
            _aplicDesligProgramado = aplicDesligProgramado;
        }

        [HttpGet("RecuperarDesligProgramadoMobile")]

        public IActionResult RecuperarDesligProgramadoMobile([FromQuery] long? codigoUc)
        {
            try
            {
                // codigoUc reaches the service unchanged, and it is null when the query omits it;
                // no token UC check runs before the call.
                var result = _aplicDesligProgramado.RecuperarDesligProgramado(codigoUc);
                return RetSucesso("", result);
            }
            catch (Exception e)
            {

                return RetErro(ExtensaoException.uTratar(e));
            }
            
            
        }


    }
}
