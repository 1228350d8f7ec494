/*
 * Returns the current month's tariff flag through one parameterless GET. It delegates to the
 * injected tariff-flag service and wraps the result as a success, while any exception is converted
 * by uTratar into an error response.
 */
using System;
using ApiSeldavio.AgenciaVirtual.BFF.Api.Controller.AppConsumidor;
using Microsoft.AspNetCore.Mvc;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.AgenciaVirtual.BFF.Infra.Filtro;
using Seldavio.NetCore.Api.Base;
using Seldavio.AgenciaVirtual.BFF.Api.Utilities;
using Seldavio.NetCore.Infra.Base;
using Microsoft.AspNetCore.Authorization;
using Api.Infra.Auth;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.AuthApp;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.DesligamentosProgramados;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.BandeirasTarifariasMensais;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.AppConsumidor
{
    /// <summary>
    /// Only the external-token filter decorates this controller; ASP.NET's Authorize attribute is
    /// not applied, unlike the controllers that take a UC code.
    /// </summary>
    [AutorizacaoTokenExterno]
    [Route("api/BandeiraTarifariaMensal")]
    public class BandeiraTarifariaMensalController : ControllerSeldavioBase
    {
        private readonly IAplicBandeiraTarifariaMensal _aplicBandeiraTarifariaMensal;

        public BandeiraTarifariaMensalController(IAplicBandeiraTarifariaMensal aplicBandeiraTarifariaMensal)
        {
            _aplicBandeiraTarifariaMensal = aplicBandeiraTarifariaMensal;
        }

        [HttpGet("GetBandeiraTarifariaMes")]
        public IActionResult GetBandeiraTarifariaMes()
        {
            try
            {
               // The service picks the month itself, since the request carries nothing that could
               // choose one.
               var result = _aplicBandeiraTarifariaMensal.RecuperarBandeiraTarifariaMesAtual();
               return RetSucesso("", result);
            }
            catch (Exception e)
            {
                return RetErro(ExtensaoException.uTratar(e));
            }
        }


    }
}
