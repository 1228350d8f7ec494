/*
 * Serves mobile-app actions for a consumer unit: one GET that returns a dashboard and five POSTs
 * that change phone or e-mail, send an e-mail, or save reading and public-lighting data. Every
 * action follows the same order. It first checks the unit code from the route or body against the
 * caller's token data, then delegates to the injected IAplicUcMobile service and wraps its result
 * with RetSucesso. Any exception from either step is passed through ExtensaoException.uTratar into
 * RetErro, so the actions return an error result instead of throwing.
 */
using System;
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.UcsMobiles;
using Seldavio.AgenciaVirtual.BFF.Dominio;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.AppConsumidor
{
    /// <summary>
    /// A request must pass both the AutorizacaoTokenExterno filter and standard ASP.NET Core
    /// authorization before any action in this controller runs.
    /// </summary>
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/UcMobile")]
    public class UcMobileController : ControllerSeldavioBase
    {
        private readonly IAplicUcMobile _aplicUcMobile;

        public UcMobileController(IAplicUcMobile aplicUcMobile)
        {
            _aplicUcMobile = aplicUcMobile;
        }

        [HttpGet("RecuperarDashBoardUcLogada/{codigoUc}")]
        public IActionResult RecuperarDashBoardUcLogada([FromRoute] long codigoUc)
        {
            try
            {
                // The unit check runs before the service call. If UCValida throws, control jumps
                // straight to the catch and the application service is never reached.
                DadosTokenHelper.Dados().UCValida(codigoUc);

                var dto = _aplicUcMobile.RecuperarDashBoardUcLogada(codigoUc);
                return RetSucesso("", dto);
            }
            catch (Exception ex)
            {
                return RetErro(ExtensaoException.uTratar(ex));
            }
        }
        [HttpPost("TrocarTelefoneMobile")]
        public IActionResult TrocarTelefoneMobile([FromBody] TrocarFoneDTO dto)
        {
            try
            {
                // In the POST actions the unit code comes from the request body, so the check
                // covers the same code the service will act on.
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);

                var retorno = _aplicUcMobile.TrocarTelefoneMobile(dto);
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ExtensaoException.uTratar(ex));
            }
        }

        [HttpPost("TrocarEmailMobile")]
        public IActionResult TrocarEmailMobile([FromBody] TrocarEmailDTO dto)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);                

                var retorno = _aplicUcMobile.TrocarEmailMobile(dto);
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ExtensaoException.uTratar(ex));
            }
        }

        [HttpPost("EnviarEmailMobile")]
        public IActionResult EnviarEmailMobile([FromBody] EnvioEmailDTO dto)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);

                var retorno = _aplicUcMobile.EnviarEmailMobile(dto);
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ExtensaoException.uTratar(ex));
            }
        }

        [HttpPost("SalvarAutoLeituraMobile")]
        public IActionResult SalvarAutoLeituraMobile([FromBody] SalvarAutoLeituraMobileDTO dto)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);

                var retorno = _aplicUcMobile.SalvarAutoLeituraMobile(dto);
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ExtensaoException.uTratar(ex));
            }
        }

        [HttpPost("SalvarIluminacaoPublicaMobile")]
        public IActionResult SalvarIluminacaoPublicaMobile([FromBody] SalvarIluminacaoPublicaMobile dto)
        {
            try
            {
                // This DTO's CodigoUc is cast explicitly to the long that UCValida takes. If that
                // conversion throws, the catch below turns it into an error result.
                DadosTokenHelper.Dados().UCValida((long)dto.CodigoUc);

                var retorno = _aplicUcMobile.SalvarIluminacaoPublicaMobile(dto);
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ExtensaoException.uTratar(ex));
            }
        }
    }
}
