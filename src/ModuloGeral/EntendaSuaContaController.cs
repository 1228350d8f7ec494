/*
 * Serves one authenticated GET endpoint, api/EntendaSuaConta/RecuperarUrlEntendaSuaConta. It asks
 * IAplicEntendaSuaConta for a URL and returns that string as the success payload, matching the
 * string type declared in the Swagger annotation.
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

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/EntendaSuaConta")]
    public class EntendaSuaContaController: ControllerSeldavioBase
    {
        private readonly IConfiguration _configuracao;
        private readonly ISeldavioGeralHelper _seldavioGeralHelper;
        private readonly IAplicEntendaSuaConta _aplicEntendaSuaConta;

        public EntendaSuaContaController(IConfiguration configuracao,
            ISeldavioGeralHelper seldavioGeralHelper,
            IAplicEntendaSuaConta aplicEntendaSuaConta)
        {
            _configuracao = configuracao;
            _seldavioGeralHelper = seldavioGeralHelper;
            _aplicEntendaSuaConta = aplicEntendaSuaConta;
        }


        [HttpGet("RecuperarUrlEntendaSuaConta")]
        [SwaggerResponse(200, Type = typeof(string))]
        public IActionResult RecuperarUrlEntendaSuaConta()
        {
            try
            {
                // The action takes no parameters, so every request makes the same call, and the
                // URL comes entirely from the service.
                var url = _aplicEntendaSuaConta.RecuperarUrlEntendaSuaConta();

                return RetSucesso("", url);
            }
            catch (Exception e)
            {
                // On failure the raw exception message becomes the error text, not the uTratar
                // form used in other controllers.
                return RetErro(e.Message);
            }
        }
    }
}
