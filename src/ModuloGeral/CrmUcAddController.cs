/*
 * Exposes two authenticated endpoints under api/CrmUcAdd that pass their input straight to the
 * injected IAplicCrmUcAdd service. A POST adds a UC from the JSON body, and a GET checks an
 * inscricao against a UC code. Each action wraps the service call in try/catch, so a thrown
 * exception becomes an error response rather than leaving the action.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Swashbuckle.AspNetCore.Annotations;
using System;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.Infra.IntegracaoSeldavioGeral;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/CrmUcAdd")]
    public class CrmUcAddController : ControllerSeldavioBase
    {
        private readonly IConfiguration _configuracao;
        private readonly ISeldavioGeralHelper _seldavioGeralHelper;
        private readonly IAplicCrmUcAdd _aplicCrmUcAdd;

        public CrmUcAddController(IConfiguration configuracao,
            ISeldavioGeralHelper seldavioGeralHelper,
            IAplicCrmUcAdd aplicCrmUcAdd)
        {
            _configuracao = configuracao;
            _seldavioGeralHelper = seldavioGeralHelper;
            _aplicCrmUcAdd = aplicCrmUcAdd;
        }


        [HttpPost]
        [SwaggerResponse(200, Type = typeof(AdicionarUcAdd))]
        public IActionResult AdicionarUcAdd([FromBody] AdicionarUcAdd dto)
        {
            try
            {
                // Any exception from the service lands in the catch below, so the success message
                // is returned only when this call completes.
                _aplicCrmUcAdd.AdicionarUcAdd(dto);

                return RetSucesso("Uc adicionada com sucesso!");
            }
            catch (Exception e)
            {
                // Unlike the GET action, a failure here becomes a plain 400 whose text is the
                // exception message after the "Dados invalidos:" prefix.
                return BadRequest($"Dados invalidos: {e.Message}");
            }
        }


        [HttpGet("ValidaInscricaoUc/{inscricao}/{codigoUc}")]
        public IActionResult ValidaInscricaoUc([FromRoute] string inscricao, long codigoUc)
        {

            try
            {
                // For example, GET api/CrmUcAdd/ValidaInscricaoUc/123/45 binds inscricao to "123"
                // and codigoUc to 45 from the route segments.
                var status = _aplicCrmUcAdd.ValidaInscricaoUc(inscricao, codigoUc);


                // The status is wrapped in an anonymous object, so the payload carries it under a
                // property named status.
                return RetSucesso("", new { status });
            }
            catch (Exception e)
            {
                return RetErro(e.uTratar());
            }
        }
    }
}
