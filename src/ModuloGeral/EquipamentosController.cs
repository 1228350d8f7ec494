/*
 * Serves three authenticated GET endpoints under api/Equipamentos that all call
 * IAplicEquipamentos.BuscarEquipamentos with an equipment code and a group code. Each endpoint
 * fills in at most one of the two arguments and passes null for the other. The first two endpoints
 * report failures with an empty message, while the group lookup passes the exception through
 * uTratar.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/Equipamentos")]
    public class EquipamentosController : ControllerSeldavioBase
    {
        private readonly IAplicEquipamentos _aplicEquipamentos;

        public EquipamentosController(IAplicEquipamentos aplicEquipamentos)
        {
            _aplicEquipamentos = aplicEquipamentos;
        }

        /// <summary>
        /// For example, GET api/Equipamentos/7 calls BuscarEquipamentos(7, null). ASP.NET Core
        /// routing matches the literal BuscarEquipamentosPorGrupo segment below ahead of this
        /// parameter template.
        /// </summary>
        [HttpGet("{codigoEquipamento}")]
        [SwaggerResponse(200, Type = typeof(List<RetEquipamentosDTO>))]
        public IActionResult BuscarEquipamento([FromRoute] int codigoEquipamento)
        {
            try
            {
                var listaRetornoEquipamentos = _aplicEquipamentos.BuscarEquipamentos(codigoEquipamento, null);

                return RetSucesso("", listaRetornoEquipamentos);
            }
            catch (Exception)
            {
                return RetErro("");
            }
        }

        [HttpGet]
        [SwaggerResponse(200, Type = typeof(List<RetEquipamentosDTO>))]
        public IActionResult BuscarEquipamentos()
        {
            try
            {
                // Both arguments are null here, so neither an equipment code nor a group code
                // reaches the service.
                var listaRetornoEquipamentos = _aplicEquipamentos.BuscarEquipamentos(null, null);

                return RetSucesso("", listaRetornoEquipamentos);
            }
            catch (Exception)
            {
                return RetErro("");
            }
        }

        [HttpGet, Route("BuscarEquipamentosPorGrupo")]
        [SwaggerResponse(200, Type = typeof(List<RetEquipamentosDTO>))]
        public IActionResult BuscarEquipamentosPorGrupo([FromQuery] int? codigoGrupoEquipamento)
        {
            try
            {
                // When the query omits codigoGrupoEquipamento it binds to null, and this call then
                // has the same arguments as the parameterless endpoint above.
                var listaRetornoEquipamentos = _aplicEquipamentos.BuscarEquipamentos(null, codigoGrupoEquipamento);

                return RetSucesso("", listaRetornoEquipamentos);
            }
            catch (Exception e)
            {
                return RetErro(e.uTratar());
            }
        }
    }
}
