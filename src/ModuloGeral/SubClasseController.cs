/*
 * Returns subclass data through IAplicSubClasse.BuscarSubClasse for a CarregarInformacoesSubClasse
 * filter whose properties are filled from query-string keys. Only the external-token attribute is
 * on this class, and it carries no [Authorize].
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.NetCore.Api.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Route("api/Subclasse")]
    public class SubClasseController : ControllerSeldavioBase
    {
        private readonly IAplicSubClasse _aplicSubClasse;
        public SubClasseController(IAplicSubClasse aplicSubClasse)
        {
            _aplicSubClasse = aplicSubClasse;
        }

        [HttpGet]
        [SwaggerResponse(200, Type = typeof(RetSubClasseDTO))]
        public IActionResult BuscarSubClasse([FromQuery]CarregarInformacoesSubClasse dto)
        {
            try
            {
                var res = _aplicSubClasse.BuscarSubClasse(dto);

                return RetSucesso("", res);
            }
            catch (Exception ex)
            {
                // Unlike the uTratar() handlers in other controllers, the exception object itself
                // is passed to RetErro.
                return RetErro(ex);
            }
        }
    }
}
