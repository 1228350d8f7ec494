/*
 * Returns the caller's request history through one GET whose query parameters are the number of
 * services to return and optional UC and consumer codes. The history service receives all three as
 * given, and its result is wrapped as a success; exceptions become error responses through
 * uTratar.
 */
using System;
using ApiSeldavio.AgenciaVirtual.BFF.Api.Controller.AppConsumidor;
using Microsoft.AspNetCore.Mvc;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.AgenciaVirtual.BFF.Infra.Filtro;
using Seldavio.NetCore.Api.Base;
using Seldavio.AgenciaVirtual.BFF.Api.Utilities;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.HistoricosDeSolicitacoes;
using Seldavio.NetCore.Infra.Base;
using Microsoft.AspNetCore.Authorization;
using Api.Infra.Auth;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.AppConsumidor
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/HistoricoSolicitacoes")]
    public class HistoricoSolicitacoesController : ControllerSeldavioBase
    {
        private readonly IAplicHistoricoSolicitacoes _aplicHistoricoSolicitacoes;

        public HistoricoSolicitacoesController(IAplicHistoricoSolicitacoes aplicHistoricoSolicitacoes)
        {
            _aplicHistoricoSolicitacoes = aplicHistoricoSolicitacoes;
        }

        [HttpGet("GetHistoricoSolicitacoes")]
        public IActionResult GetHistoricoSolicitacoes([FromQuery] int qtdServicos, long? codigoUc = null, int? codigoConsumidor = null)
        {
            try
            {
                // The UC check runs only when a UC code is sent. When codigoUc is absent, the
                // service is called with null and no token check happens in this action.
                if (codigoUc != null)
                {
                    DadosTokenHelper.Dados().UCValida(codigoUc.Value);
                }
                var result = _aplicHistoricoSolicitacoes.RecuperarHistoricoSolicitacoes(qtdServicos, codigoUc, codigoConsumidor);
                return RetSucesso("", result);
            }
            catch (Exception e)
            {
                return RetErro(ExtensaoException.uTratar(e));
            }
        }
    }
}
