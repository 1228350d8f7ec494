/*
 * Serves GET api/IndicadoresContinuidade by binding a BuscarIndicadoresContinuidadeDTO from the
 * query string, checking its unit code with UCValida and passing the same DTO to the injected
 * IAplicIndicadoresContinuidade. The result goes out through RetSucesso, and any exception passes
 * through uTratar into RetErro.
 */
using System;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.IndicadoresContinuidade;
using Seldavio.NetCore.Infra.Base;
using ApiInfra = Api.Infra.Auth;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    /// <summary>
    /// Both the external-token attribute and [Authorize] are on the class, so they cover every
    /// action it declares.
    /// </summary>
    [ApiInfra.AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/IndicadoresContinuidade")]
    public class IndicadoresContinuidadeController : Seldavio.NetCore.Api.Base.ControllerSeldavioBase
    {
        private readonly IAplicIndicadoresContinuidade _aplicIndicadoresContinuidade;

        public IndicadoresContinuidadeController(IAplicIndicadoresContinuidade aplicIndicadoresContinuidade)
        {
            _aplicIndicadoresContinuidade = aplicIndicadoresContinuidade;
        }

        /// <summary>
        ///     Buscar indicadores de continuidade
        /// </summary>
        [HttpGet]
        [SwaggerResponse(200, Type = typeof(BuscarIndicadoresContinuidadeRetDTO))]
        public IActionResult BuscarIndicadoresDeContinuidade([FromQuery] BuscarIndicadoresContinuidadeDTO dto)
        {
            try
            {
                // If dto.CodigoUc is rejected, the check throws and the catch returns the error
                // without querying indicators.
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                var retorno = _aplicIndicadoresContinuidade.BuscarIndicadoresContinuidade(dto);
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
    } 
}
