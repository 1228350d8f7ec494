/*
 * Serves tariff-flag data for one consumer unit, and the route is api/TarifasBandeiras even though
 * the class is named for conventional tariffs. The unit code from the query string is first passed
 * to UCValida on the token data, and only if that returns does
 * IAplicTarifasConvencional.BuscarTarifasBandeiras run.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.NetCore.Api.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/TarifasBandeiras")]
    public class TarifasConvencionalController : ControllerSeldavioBase
    {
        private readonly IAplicTarifasConvencional _aplicTarifasConvencional;
        public TarifasConvencionalController(IAplicTarifasConvencional aplicTarifasConvencional)
        {
            _aplicTarifasConvencional = aplicTarifasConvencional;
        }

        [HttpGet]
        [SwaggerResponse(200, Type = typeof(RetTarifasBandeira))]
        public IActionResult BuscarTarifasBandeiras([FromQuery]long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var res = _aplicTarifasConvencional.BuscarTarifasBandeiras(codigoUc);

                return RetSucesso("", res);
            }
            catch (Exception ex)
            {
                // The raw exception object, not its uTratar() result, goes to RetErro here.
                return RetErro(ex);
            }
        }
    }
}
