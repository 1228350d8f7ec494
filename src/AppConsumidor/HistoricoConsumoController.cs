/*
 * Returns a UC's consumption history over a number of years through one GET whose route carries
 * the year count, the UC code and the consumer code. The UC code is checked against the token data
 * first. All three values then go to the injected history service in route order, and the result
 * is wrapped as a success; exceptions become error responses through uTratar.
 */
using System;
using ApiSeldavio.AgenciaVirtual.BFF.Api.Controller.AppConsumidor;
using Microsoft.AspNetCore.Mvc;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.AgenciaVirtual.BFF.Infra.Filtro;
using Seldavio.NetCore.Api.Base;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.HistoricosDeConsumos;
using Seldavio.AgenciaVirtual.BFF.Api.Utilities;
using Seldavio.NetCore.Infra.Base;
using Microsoft.AspNetCore.Authorization;
using Api.Infra.Auth;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.AppConsumidor
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/HistoricoConsumo")]
    public class HistoricoConsumoController : ControllerSeldavioBase
    {
        private readonly IAplicHistoricoDeConsumo _aplicHistoricoDeConsumo;

        public HistoricoConsumoController(IAplicHistoricoDeConsumo aplicHistoricoDeConsumo)
        {
            _aplicHistoricoDeConsumo = aplicHistoricoDeConsumo;
        }

        [HttpGet("GetHistoricoDeConsumo/{qtdAnos}/{codigoUc}/{codigoConsumidor}")]
        public IActionResult GetHistoricoDeConsumo([FromRoute] int qtdAnos, long codigoUc, int codigoConsumidor)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                // Only codigoUc goes through UCValida; codigoConsumidor reaches the service
                // without a token check here.
                var result = _aplicHistoricoDeConsumo.RecuperarHistoricoDeConsumo(qtdAnos, codigoUc, codigoConsumidor);
                return RetSucesso("", result);
            }
            catch (Exception e)
            {
                return RetErro(ExtensaoException.uTratar(e));
            }
        }
    }
}
