/*
 * Serves the authenticated GET api/DocsIntegracao/ListarDocsIntegracaoFornec endpoint, which
 * passes a region code and a bairro code to IAplicDocsIntegracao and returns its result.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.NetCore.Api.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/DocsIntegracao")]
    public class DocsIntegracaoController : ControllerSeldavioBase
    {
        private readonly IAplicDocsIntegracao _aplicDocsIntegracao;
        public DocsIntegracaoController(IAplicDocsIntegracao aplicDocsIntegracao)
        {
            _aplicDocsIntegracao = aplicDocsIntegracao;
        }

        [HttpGet("ListarDocsIntegracaoFornec")]
        [SwaggerResponse(200, Type = typeof(DocsIntegracao))]
        public IActionResult ListarDocsIntegracaoFornec([FromQuery] int codigoRegiao, int codigoBairro)
        {
            try
            {
                // For example, ?codigoRegiao=3&codigoBairro=12 calls the service with (3, 12), and
                // a value missing from the query stays at 0, the int default.
                var listaDocsRetorno = _aplicDocsIntegracao.ListarDocsIntegracaoFornec(codigoRegiao, codigoBairro);

                return RetSucesso("", listaDocsRetorno);
            }
            catch (Exception)
            {
                // Any failure is reported with an empty message, and the exception text is not
                // passed on.
                return RetErro("");
            }

        }
    }
}
