/*
 * Returns the nationality list for GET api/Nacionalidades by passing the query-bound
 * BuscarNacionalidadeDTO to the injected IAplicNacionalidade and wrapping the result with
 * RetSucesso. There is no [Authorize] and no unit-code check, only the class-level external-token
 * attribute.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.Nacionalidades;
using ApiInfra = Api.Infra.Auth;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [ApiInfra.AutorizacaoTokenExterno]
    [Route("api/Nacionalidades")]
    public class NacionalidadeController : Seldavio.NetCore.Api.Base.ControllerSeldavioBase
    {
        private readonly IAplicNacionalidade _aplicNacionalidade;

        public NacionalidadeController(IAplicNacionalidade aplicNacionalidade)
        {
            _aplicNacionalidade = aplicNacionalidade;
        }

        /// <summary>
        /// Busca Nacionalidades
        ///</summary>
        [HttpGet]
        [SwaggerResponse(200, Type = typeof(List<RetNacionalidades>))]
        public IActionResult BuscarNacionalidades([FromQuery] BuscarNacionalidadeDTO dto)
        {
            try
            {
                var retorno = _aplicNacionalidade.BuscarNacionalidades(dto);
                return RetSucesso("",  retorno);
            }
            catch (Exception ex)
            {
                // Unlike the neighbouring controllers, this one passes the raw exception to
                // RetErro without calling uTratar.
                return RetErro(ex);
            }
        }
    } 
}
