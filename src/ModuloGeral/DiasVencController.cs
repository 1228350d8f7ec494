/*
 * Serves the authenticated GET api/DiasVencimento endpoint. It binds query-string values into
 * CarregarInformacoesDiasVenc and returns the list that IAplicDiasVenc.BuscarDiasVencimento
 * produces as the success payload.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.NetCore.Api.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/DiasVencimento")]
    public class DiasVencController : ControllerSeldavioBase
    {
        private readonly IAplicDiasVenc _aplicDiasVenc;
        public DiasVencController(IAplicDiasVenc aplicDiasVenc)
        {
            _aplicDiasVenc = aplicDiasVenc;
        }


        [HttpGet]
        [SwaggerResponse(200, Type = typeof(List<DiasVenc>))]
        public IActionResult BuscarDiasVencimento([FromQuery] CarregarInformacoesDiasVenc dto)
        {
            try
            {
                var listaRetornoVencimento = _aplicDiasVenc.BuscarDiasVencimento(dto);

                return RetSucesso("", listaRetornoVencimento);
            }
            catch (Exception)
            {
                // The caught exception is discarded, so the caller gets the base error response
                // with an empty message and no detail about the cause.
                return RetErro("");
            }
        }
    }
}
