/*
 * Answers GET api/Ruas by binding a CarregarInformacoesRuas object from the query string, passing
 * it to the injected IAplicRuas and wrapping the result with RetSucesso.
 */
using System;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using ApiInfra = Api.Infra.Auth;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [ApiInfra.AutorizacaoTokenExterno]
    [Route("api/Ruas")]
    public class RuasController : Seldavio.NetCore.Api.Base.ControllerSeldavioBase
    {
        private readonly IAplicRuas _aplicRuas;

        public RuasController(IAplicRuas aplicRuas)
        {
            _aplicRuas = aplicRuas;
        }

        /// <summary>
        /// Buscar Ruas
        /// </summary>
        [HttpGet]
        [SwaggerResponse(200, Type = typeof(RetSubClasseDTO))]
        public IActionResult BuscarRuas([FromQuery] CarregarInformacoesRuas dto)
        {
            try
            {
                var retorno = _aplicRuas.BuscarRuas(dto);
                return RetSucesso("",  retorno);
            }
            catch (Exception)
            {
                // As in RegiaoController, the exception is discarded and RetErro receives an empty
                // string, so no failure detail reaches the caller.
                return RetErro("");
            }
        }
    } 
}
