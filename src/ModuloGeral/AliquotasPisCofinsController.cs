/*
 * Exposes one GET action that passes an optional quant value to IAplicAliquotasPisCofins and
 * returns its result through RetSucesso. The class-level attributes require both the external
 * token and [Authorize].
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
    [Route("api/AliquotasPisCofins")]
    public class AliquotasPisCofinsController : ControllerSeldavioBase
    {
        private readonly IAplicAliquotasPisCofins _aplicAliquotasPisCofins;

        public AliquotasPisCofinsController(IAplicAliquotasPisCofins aplicAliquotasPisCofins)
        {
            _aplicAliquotasPisCofins = aplicAliquotasPisCofins;
        }

        [HttpGet]
        [SwaggerResponse(200, Type = typeof(RetClasseDTO))]
        public IActionResult BuscarAliquotasPisCofins([FromQuery] int? quant)
        {
            try
            {
                // quant is nullable, so leaving it out of the query passes null rather than zero;
                // what null means is decided by BuscarAliquotasPisCofins.
                var response = _aplicAliquotasPisCofins.BuscarAliquotasPisCofins(quant);
                return RetSucesso("", response);
            }
            catch (Exception)
            {
                // The exception is dropped here and the error response carries none of its detail.
                return RetErro("");
            }
        }
    }
}
