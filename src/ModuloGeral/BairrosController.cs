/*
 * Lists bairros through one GET action that picks between a filtered query and a full query, based
 * on whether a municipality code came in the query string. Only the external-token attribute
 * applies here, because this class has no [Authorize].
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.NetCore.Api.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Route("api/Bairros")]
    public class BairrosController : ControllerSeldavioBase
    {
        private readonly IAplicBairros _aplicBairros;

        public BairrosController(IAplicBairros aplicBairros)
        {
            _aplicBairros = aplicBairros;
        }

        [HttpGet]
        [SwaggerResponse(200, Type = typeof(List<Bairros>))]
        public IActionResult BuscarTodosBairros([FromQuery] BuscarBairrosPorMunicipioDTO dto)
        {
            try
            {
                // With ?CodigoMunicipio=5 the value 5 goes to BuscarBairrosPorMunicipio. With no
                // such parameter, CodigoMunicipio has no value and BuscarBairros returns the
                // unfiltered list. The null check on dto keeps a missing object on the full list
                // instead of throwing.
                var response = dto != null && dto.CodigoMunicipio.HasValue ? 
                    _aplicBairros.BuscarBairrosPorMunicipio(dto.CodigoMunicipio.Value) : 
                    _aplicBairros.BuscarBairros();

                return RetSucesso("", response);
            }
            catch (System.Exception)
            {
                // Any failure, from either branch, gives the same detail-free error.
                return RetErro("");
            }
        }
    }
}
