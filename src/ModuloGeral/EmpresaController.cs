/*
 * Serves two GET endpoints under api/Empresa that return company information from IAplicEmpresa,
 * one at the base route and one at EmpresaApp. Only [AutorizacaoTokenExterno] is applied to this
 * class, with no [Authorize] attribute as on the sibling controllers.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Route("api/Empresa")]
    public class EmpresaController : ControllerSeldavioBase
    {
        private readonly IAplicEmpresa _aplicEmpresa;
        public EmpresaController(IAplicEmpresa aplicEmpresa)
        {
            _aplicEmpresa = aplicEmpresa;
        }


        [HttpGet]
        [SwaggerResponse(200, Type = typeof(RetBuscaInformacoesEmpresa))]
        public IActionResult BuscarInfoEmpresa()
        {
            try
            {
                // Both actions follow the same pattern: a failure in the lookup goes through the
                // uTratar extension and is returned with RetErro.
                var buscaInfoEmpresa = _aplicEmpresa.BuscaInformacoesEmpresa();

                return RetSucesso("", buscaInfoEmpresa);
            }
            catch (Exception e)
            {
                return RetErro(e.uTratar());
            }
        }


        [HttpGet, Route("EmpresaApp")]
        [SwaggerResponse(200, Type = typeof(Empresa))]
        public IActionResult BuscarInfoEmpresaApp()
        {
            try
            {
                // This action differs from the one above only in the service method it calls and
                // in the Empresa type declared for Swagger.
                var buscaInfoEmpresa = _aplicEmpresa.BuscaInformacoesEmpresaApp();

                return RetSucesso("", buscaInfoEmpresa);
            }
            catch (Exception e)
            {
                return RetErro(e.uTratar());
            }
        }

    }
}
