/*
 * Looks up tariffs by class through IAplicTarifasClasse.BuscarTodosTarifasClasse and returns them
 * with RetSucesso, or passes any caught exception object to RetErro. The class has the
 * external-token attribute but no [Authorize].
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Api.Infra.Auth;
using Seldavio.NetCore.Api.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Route("api/TarifasClasse")]
    public class TarifasClasseController : ControllerSeldavioBase
    {
        private readonly IAplicTarifasClasse _aplicTarifasClasse;
        public TarifasClasseController(IAplicTarifasClasse aplicTarifasClasse)
        {
            _aplicTarifasClasse = aplicTarifasClasse;
        }

        [HttpGet]
        [SwaggerResponse(200, Type = typeof(RetTarifasClasseDTO))]
        public IActionResult BuscarTodosTarifasClasse([FromQuery]int? codigoClasse)
        {
            try
            {
                var res = _aplicTarifasClasse.BuscarTodosTarifasClasse(codigoClasse);

                return RetSucesso("", res);
            }
            catch (Exception ex)
            {
                return RetErro(ex);
            }
        }
    }
}
