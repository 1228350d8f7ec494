/*
 * Serves a two-step billing simulation for a consumer unit: a GET returns the data needed to set
 * up a simulation and a POST runs it with a SimularFaturamentoDTO. Each action first calls
 * UCValida on the token data with the unit code, and only then calls IAplicSimulacaoFaturamento,
 * so a throwing check stops the request before the service runs. Failures in either step become
 * RetErro with the exception's uTratar() result.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/SimulacaoFaturamento")]
    public class SimulacaoFaturamentoController : ControllerSeldavioBase
    {
        private readonly IAplicSimulacaoFaturamento _aplicSimulacaoFaturamento;
        public SimulacaoFaturamentoController(IAplicSimulacaoFaturamento aplicSimulacaoFaturamento)
        {
            _aplicSimulacaoFaturamento = aplicSimulacaoFaturamento;
        }

        [HttpGet("DadosSimularFaturamento")]
        [SwaggerResponse(200, Type = typeof(RetDadosSimularFaturamentoDTO))]
        public IActionResult DadosSimularFaturamento([FromQuery]long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var res = _aplicSimulacaoFaturamento.DadosSimularFaturamento(codigoUc);

                return RetSucesso("", res);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpPost("SimularFaturamento")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(RetSimularFaturamentoDTO))]
        public IActionResult SimularFaturamento([FromBody]SimularFaturamentoDTO dto)
        {
            try
            {
                // A missing body leaves dto null, so reading CodigoUc throws and the catch turns
                // that into an error response before any check or simulation runs.
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                var res = _aplicSimulacaoFaturamento.SimularFaturamento(dto);

                return RetSucesso("", res);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
    }
}
