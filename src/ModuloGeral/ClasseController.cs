/*
 * Returns the full result of BuscarTodosClasse from a single GET action. The external token and
 * [Authorize] on the class both apply to it.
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
    [Route("api/Classe")]
    public class ClasseController : ControllerSeldavioBase
    {
        private readonly IAplicClasse _aplicClasse;

        public ClasseController(IAplicClasse aplicClasse)
        {
            _aplicClasse = aplicClasse;
        }

        [HttpGet]
        [SwaggerResponse(200, Type = typeof(RetClasseDTO))]
        public IActionResult BuscarTodosClasse()
        {
            try
            {
                var response = _aplicClasse.BuscarTodosClasse();
                return RetSucesso("", response);
            }
            catch (Exception)
            {
                // The exception is discarded, so callers only see that the request failed and not
                // why.
                return RetErro("");
            }
        }
    }
}
