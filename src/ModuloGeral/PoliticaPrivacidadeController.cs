/*
 * Exposes GET api/PoliticaPrivacidade/RecuperarUrlPoliticaPrivacidade, which takes no input and
 * returns, through RetSucesso, the string that the injected IAplicPoliticaPrivacidade gives for
 * the privacy policy URL.
 */
using System;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using ApiInfra = Api.Infra.Auth;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [ApiInfra.AutorizacaoTokenExterno]
    [Route("api/PoliticaPrivacidade")]
    public class PoliticaPrivacidadeController : Seldavio.NetCore.Api.Base.ControllerSeldavioBase
    {
        private readonly IAplicPoliticaPrivacidade _aplicPoliticaPrivacidade;

        public PoliticaPrivacidadeController(IAplicPoliticaPrivacidade aplicPoliticaPrivacidade)
        {
            _aplicPoliticaPrivacidade = aplicPoliticaPrivacidade;
        }

        /// <summary>
        /// No [Authorize] is applied, so only the class-level external-token attribute guards this
        /// action; any exception passes through uTratar into RetErro.
        /// </summary>
        [HttpGet("RecuperarUrlPoliticaPrivacidade")]
        [SwaggerResponse(200, Type = typeof(string))]
        public IActionResult RecuperarUrlPoliticaPrivacidade()
        {
            try
            {
                var retorno = _aplicPoliticaPrivacidade.RecuperarUrlPoliticaPrivacidade();
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
        
        
    } 
}
