/*
 * Serves municipality and neighbourhood lookups under api/Municipios with two injected services:
 * IAplicRegiao lists all municipalities and IAplicBairros lists the neighbourhoods of one. Each
 * action forwards to its service and wraps the result with RetSucesso. The actions have no
 * [Authorize], only the class-level external-token attribute.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using ApiInfra = Api.Infra.Auth;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [ApiInfra.AutorizacaoTokenExterno]
    [Route("api/Municipios")]
    public class RegiaoController : Seldavio.NetCore.Api.Base.ControllerSeldavioBase
    {
        private readonly IAplicRegiao _aplicRegiao;
        private readonly IAplicBairros _aplicBairros;

        public RegiaoController(IAplicRegiao aplicRegiao, IAplicBairros aplicBairros)
        {
            _aplicRegiao = aplicRegiao;
            _aplicBairros = aplicBairros;
        }

        /// <summary>
        ///     Buscar todos os municipios
        /// </summary>
        [HttpGet]
        [SwaggerResponse(200, Type = typeof(List<Regiao>))]
        public IActionResult BuscarTodosMunicipios()
        {
            try
            {
                var retorno = _aplicRegiao.BuscarTodosMunicipios();
                return RetSucesso("", retorno);
            }
            catch (Exception)
            {
                // The exception is caught without a variable and RetErro gets an empty string, so
                // the caller receives the error response with no detail from the failure.
                return RetErro("");
            }
        }

        /// <summary>
        ///     Buscar todos os bairros por municipio
        /// </summary>
        [HttpGet("{CodigoMunicipio}/Bairros")]
        [SwaggerResponse(200, Type = typeof(List<RetBairros>))]
        public IActionResult BuscarBairros(int CodigoMunicipio)
        {
            try
            {
                // CodigoMunicipio comes from the route segment, so GET api/Municipios/10/Bairros
                // passes 10 to BuscarBairrosPorMunicipio.
                var retorno = _aplicBairros.BuscarBairrosPorMunicipio(CodigoMunicipio);
                return RetSucesso("", retorno);
            }
            catch (Exception)
            {
                return RetErro("");
            }
        }
    } 
}
