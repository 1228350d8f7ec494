/*
 * Returns the tariff list from IAplicTarifas.BuscarTodosTarifas to callers that pass both the
 * external-token attribute and [Authorize]. The action takes no parameters and does no unit-code
 * check. The list goes back through RetSucesso with an empty message, and any exception goes
 * through RetErro with its uTratar() result.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/Tarifas")]
    public class TarifasController : ControllerSeldavioBase
    {
        private readonly IAplicTarifas _aplicTarifas;
        public TarifasController(IAplicTarifas aplicTarifas)
        {
            _aplicTarifas = aplicTarifas;
        }

        [HttpGet]
        [SwaggerResponse(200, Type = typeof(List<TarifasDTO>))]
        public IActionResult BuscarTodosTarifas()
        {
            try
            {
                var res = _aplicTarifas.BuscarTodosTarifas();

                return RetSucesso("", res);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
    }
}
