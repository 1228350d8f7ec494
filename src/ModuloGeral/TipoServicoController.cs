/*
 * Lists service types by calling IAplicTipoServico.BuscarTodosTipoServico with no input and
 * returning the result through RetSucesso with an empty message. The class requires both the
 * external-token attribute and [Authorize], and a thrown exception is handed to RetErro as an
 * object.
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
    [Route("api/TipoServico")]
    public class TipoServicoController : ControllerSeldavioBase
    {
        private readonly IAplicTipoServico _aplicTipoServico;
        public TipoServicoController(IAplicTipoServico aplicTipoServico)
        {
            _aplicTipoServico = aplicTipoServico;
        }

        [HttpGet]
        [SwaggerResponse(200, Type = typeof(RetTipoServicoDTO))]
        public IActionResult BuscarTodosTipoServico()
        {
            try
            {
                var res = _aplicTipoServico.BuscarTodosTipoServico();

                return RetSucesso("", res);
            }
            catch (Exception ex)
            {
                return RetErro(ex);
            }
        }
    }
}
