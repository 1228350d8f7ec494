/*
 * Serves one GET endpoint that asks whether a consumer unit is already without energy. The route's
 * unit code is first checked with UCValida against the caller's token data, then passed to the
 * injected IAplicUcSemEnergia service, and the result is wrapped by RetSucesso. Any exception from
 * either step is converted by ExtensaoException.uTratar and returned through RetErro.
 */
using System;
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.UcsSemEnergias;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.AppConsumidor
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/UcSemEnergia")]
    public class UcSemEnergiaController : ControllerSeldavioBase
    {
        private readonly IAplicUcSemEnergia _aplicUcSemEnergia;

        public UcSemEnergiaController(IAplicUcSemEnergia aplicUcSemEnergia)
        {
            _aplicUcSemEnergia = aplicUcSemEnergia;
        }

        [HttpGet("GetVerificarSeUcEstaSemEnergia/{codigoUc}")]
        public IActionResult GetVerificarSeUcEstaSemEnergia([FromRoute] long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);

                var retorno = _aplicUcSemEnergia.VerificarSeUCJaEstaSemEnergia(codigoUc);
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ExtensaoException.uTratar(ex));
            }
        }
    }
}
