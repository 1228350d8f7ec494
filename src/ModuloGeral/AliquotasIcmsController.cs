/*
 * Returns the full result of BuscarTodasAliquotasIcms through a single GET action that hands it to
 * RetSucesso. Both the external-token attribute and [Authorize] sit on the class, so they cover
 * the action.
 */
using System;
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.NetCore.Api.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/AliquotasIcms")]
    public class AliquotasIcmsController : ControllerSeldavioBase
    {
        private readonly IAplicAliquotasIcms _aplicAliquotasIcms;

        public AliquotasIcmsController(IAplicAliquotasIcms aplicAliquotasIcms)
        {
            _aplicAliquotasIcms = aplicAliquotasIcms;
        }

        [HttpGet]
        [SwaggerResponse(200, Type = typeof(RetClasseDTO))]
        public IActionResult BuscarTodasAliquotasIcms()
        {
            try
            {
                var response = _aplicAliquotasIcms.BuscarTodasAliquotasIcms();
                return RetSucesso("", response);
            }
            catch (Exception)
            {
                // The caught exception is discarded, so the response carries no detail of what
                // failed. The controllers that pass the exception through uTratar do keep that
                // detail.
                return RetErro("");
            }
        }
    }
}
