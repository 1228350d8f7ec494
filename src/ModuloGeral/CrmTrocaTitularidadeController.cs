/*
 * Handles the change of holder for a consumer unit through three authorized actions: saving the
 * change, checking a unit and fetching reading data. The first two go to
 * IAplicCrmTrocaTitularidade, while the reading data comes from
 * IAplicServicos.DadosSalvarAutoLeitura. None of the actions calls UCValida, so the unit code in
 * the route or body is passed on without the per-unit check used in the chatbot controller. Errors
 * go through uTratar and RetErro.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Route("api/CrmTrocaTitularidade")]
    public class CrmTrocaTitularidadeController : ControllerSeldavioBase
    {
        private readonly IAplicCrmTrocaTitularidade _aplicCrmTrocaTitularidade;
        /// <summary>
        /// This second dependency is used only by DadosLeituraTrocaTitularidade.
        /// </summary>
        private readonly IAplicServicos _aplicServicos;

        public CrmTrocaTitularidadeController(IAplicCrmTrocaTitularidade aplicCrmTrocaTitularidade, IAplicServicos aplicServicos)
        {
            _aplicCrmTrocaTitularidade = aplicCrmTrocaTitularidade;
            _aplicServicos = aplicServicos;
        }

        /// <summary>
        /// [Authorize] is set on each action rather than on the class, and all three actions carry
        /// it.
        /// </summary>
        [Authorize]
        [HttpPost]
        [SwaggerResponse(200, Type = typeof(SalvarCrmTrocaTitularidade))]
        public IActionResult TrocarTitularidade([FromBody] SalvarCrmTrocaTitularidade dto)
        {
            try
            {
                _aplicCrmTrocaTitularidade.TrocarTitularidade(dto);
                // The fixed success message is returned with no payload, even though the Swagger
                // attribute names a response type.
                return RetSucesso("Troca de titularidade salva com sucesso");
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [Authorize]
        [HttpGet("VerificarUcTrocaTitularidade/{codigoUc}")]
        [SwaggerResponse(200, Type = typeof(SalvarCrmTrocaTitularidade))]
        public IActionResult VerificarUcTrocaTitularidade([FromRoute]long codigoUc)
        {
            try
            {
                // codigoUc comes from the last path segment, for example
                // VerificarUcTrocaTitularidade/123 gives 123.
                var response = _aplicCrmTrocaTitularidade.VerificarUcTrocaTitularidade(codigoUc);
                return RetSucesso("", response);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [Authorize]
        [HttpGet("DadosLeituraTrocaTitularidade/{codigoUc}")]
        [SwaggerResponse(200, Type = typeof(SalvarCrmTrocaTitularidade))]
        public IActionResult DadosLeituraTrocaTitularidade([FromRoute]long codigoUc)
        {
            try
            {
                // This reuses the services-layer reading data for the unit instead of a
                // holder-change specific query.
                var response = _aplicServicos.DadosSalvarAutoLeitura(codigoUc);
                return RetSucesso("", response);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
    }
}
