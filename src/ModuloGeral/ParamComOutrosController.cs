/*
 * Returns the parameters for communication with other systems through the single GET action at
 * api/ParamComOutros, which takes no input. It asks the injected IAplicParamComOutros for them and
 * wraps the result with RetSucesso, while exceptions pass through uTratar into RetErro.
 */
using System;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using ApiInfra = Api.Infra.Auth;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    /// <summary>
    /// Class-level [Authorize] plus the external-token attribute mean the action runs only for
    /// requests that pass both.
    /// </summary>
    [ApiInfra.AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/ParamComOutros")]
    public class ParamComOutrosController : Seldavio.NetCore.Api.Base.ControllerSeldavioBase
    {
        private readonly IAplicParamComOutros _aplicParamComOutros;

        public ParamComOutrosController(IAplicParamComOutros aplicParamComOutros)
        {
            _aplicParamComOutros = aplicParamComOutros;
        }

        /// <summary>
        /// Parametros de comunicação com outros sistemas
        ///</summary>
        [HttpGet]
        [SwaggerResponse(200, Type = typeof(ParamComOutros))]
        public IActionResult BuscarParamComOutros()
        {
            try
            {
                var retorno = _aplicParamComOutros.BuscarParamComOutros();
                return RetSucesso("",  retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
    } 
}
