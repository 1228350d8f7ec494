/*
 * Exposes one authenticated GET under api/ServicosCobraveis that fetches the list from
 * IAplicItens.BuscarServicosCobraveis and wraps it with RetSucesso, while any exception becomes an
 * error response. Both the external-token attribute and [Authorize] apply to the whole class.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.NetCore.Api.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/ServicosCobraveis")]
    public class ServicosCobraveisController : ControllerSeldavioBase
    {
        private readonly IAplicItens _aplicItens;
        public ServicosCobraveisController(IAplicItens aplicItens)
        {
            _aplicItens = aplicItens;
        }

        [HttpGet]
        [SwaggerResponse(200, Type = typeof(List<Regiao>))]
        public IActionResult BuscarServicosCobraveis()
        {
            try
            {
                var res = _aplicItens.BuscarServicosCobraveis();

                return RetSucesso("", res);
            }
            catch (Exception)
            {
                // The caught exception is not passed on, so the error response carries only an
                // empty message.
                return RetErro("");
            }
        }
    }
}
