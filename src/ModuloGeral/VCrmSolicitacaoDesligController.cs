/*
 * Returns scheduled disconnections through IAplicVCrmSolicitacaoDeslig, either for a consumer unit
 * or for an address. The class carries only the external-token attribute, with no [Authorize], and
 * none of its actions calls UCValida on the unit code. The unit-code lookup exists twice: once
 * plain, and once, as its route says, for use before login, where a reCAPTCHA check on the request
 * runs first.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.NetCore.Api.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Route("api/VCrmSolicitacaoDeslig")]
    public class VCrmSolicitacaoDesligController : ControllerSeldavioBase
    {
        private readonly IAplicVCrmSolicitacaoDeslig _aplicVCrmSolicitacaoDeslig;
        public VCrmSolicitacaoDesligController(IAplicVCrmSolicitacaoDeslig aplicVCrmSolicitacaoDeslig)
        {
            _aplicVCrmSolicitacaoDeslig = aplicVCrmSolicitacaoDeslig;
        }

        [HttpGet]
        [Route("BuscarDesligamentosProgramados")]
        [SwaggerResponse(200, Type = typeof(RetVCrmSolicitacaoDesligDTO))]
        public IActionResult BuscarDesligamentosProgramados([FromQuery]long? CodigoUc)
        {
            try
            {
                // A missing CodigoUc is not an error: the action answers success with null data
                // and the service is not called.
                if (CodigoUc != null)
                {
                    var res = _aplicVCrmSolicitacaoDeslig.BuscarDesligamentosProgramados(CodigoUc);

                    return RetSucesso("", res);
                }

                return RetSucesso("", null);
            }
            catch (Exception ex)
            {
                return RetErro(ex);
            }
        }

        [HttpGet]
        [Route("RecuperarDesligamentosProgramadosPorEndereco")]
        [SwaggerResponse(200, Type = typeof(RetVCrmSolicitacaoDesligDTO))]
        public IActionResult RecuperarDesligamentosProgramadosPorEndereco([FromQuery]int? codigoRua, int? codigoMunicipio, int? codigoBairro)
        {
            try
            {
                // All three address codes are nullable and are passed on as received, null
                // included, with no presence check made here.
                var res = _aplicVCrmSolicitacaoDeslig.RecuperarDesligamentosProgramadosPorEndereco(codigoRua, codigoMunicipio, codigoBairro);

                return RetSucesso("", res);
            }
            catch (Exception ex)
            {
                return RetErro(ex);
            }
        }

        [HttpGet]
        [Route("BuscarDesligamentosProgramadosAntesLogin")]
        [SwaggerResponse(200, Type = typeof(RetVCrmSolicitacaoDesligDTO))]
        public IActionResult BuscarDesligamentosProgramadosAntesLogin([FromQuery]long? CodigoUc)
        {
            try
            {
                // Runs before the null test, so a request without CodigoUc still has to pass the
                // reCAPTCHA check. If it throws, the catch returns RetErro with the exception.
                RecaptchaHelper.VerificaRecaptcha(Request);
                if (CodigoUc != null)
                {
                    var res = _aplicVCrmSolicitacaoDeslig.BuscarDesligamentosProgramados(CodigoUc);

                    return RetSucesso("", res);
                }

                return RetSucesso("", null);
            }
            catch (Exception ex)
            {
                return RetErro(ex);
            }
        }
    }
}
