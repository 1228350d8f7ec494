/*
 * Groups the mobile app's invoice endpoints: barcode lookup, the VerificaTipoMedQh check, yearly
 * consumption history, invoices by year, open invoices, and the invoice and barcode PDFs. Every
 * action follows the same path. The UC code is checked against the caller's token data, one of
 * three injected services is called, and its result is wrapped as a success, while any exception
 * becomes an error response through uTratar. The mobile invoice service handles barcodes and PDFs,
 * the UC service handles the metering check, and the general invoice service handles the history
 * and listings.
 */
using System;
using ApiSeldavio.AgenciaVirtual.BFF.Api.Controller.AppConsumidor;
using Microsoft.AspNetCore.Mvc;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.AgenciaVirtual.BFF.Infra.Filtro;
using Seldavio.NetCore.Api.Base;
using Seldavio.AgenciaVirtual.BFF.Api.Utilities;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.FaturasMobiles;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.FaturasMobiles.DTO;
using Seldavio.NetCore.Infra.Base;
using Microsoft.AspNetCore.Authorization;
using Api.Infra.Auth;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.AppConsumidor
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/FaturaMobile")]
    public class FaturaMobileController : ControllerSeldavioBase
    {
        private readonly IAplicFaturaMobile _aplicFaturaMobile;
        private readonly IAplicUc _aplicUc;
        private readonly IAplicFatura _aplicFatura;


        public FaturaMobileController(IAplicFaturaMobile aplicFaturaMobile, IAplicUc aplicUc, IAplicFatura aplicFatura)
        {
            _aplicFaturaMobile = aplicFaturaMobile;
            _aplicUc = aplicUc;
            _aplicFatura = aplicFatura;
        }

        [Authorize]
        [HttpGet("RecuperarCodigoDeBarraMobile/{codigoUc}/{tipoFatura}/{codigoFatura}/{codigoSequencial?}")]
        public IActionResult RecuperarCodigoDeBarraMobile([FromRoute]DebitosTipoFaturaMobile tipoFatura, int codigoFatura, int? codigoSequencial, long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                // codigoUc serves only the token check; the barcode lookup itself receives the
                // type, the invoice code and the optional sequence.
                var result = _aplicFaturaMobile.RecuperarCodigoDeBarraMobile(tipoFatura, codigoFatura, codigoSequencial);

                return RetSucesso("", result);
            }
            catch (Exception e)
            {
                return RetErro(ExtensaoException.uTratar(e));
            }
        }

        [Authorize]
        [HttpGet("VerificaTipoMedQh")]
        public IActionResult VerificaTipoMedQh([FromQuery] long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                // The UC service answers this check rather than an invoice service, and the UC
                // code comes from the query string instead of the route.
                var result = _aplicUc.VerificaTipoMedQh(codigoUc);

                return RetSucesso("", result);
            }
            catch (Exception e)
            {
                return RetErro(ExtensaoException.uTratar(e));
            }
        }


        [Authorize]
        [HttpGet("RecuperarHistoricoFaturaConsumoPorAnos/{codigoUc}/{quantAnos}")]
        public IActionResult RecuperarHistoricoFaturaConsumoPorAnos([FromRoute]long codigoUc, int quantAnos)
        {
            try
            {
               DadosTokenHelper.Dados().UCValida(codigoUc);
               // quantAnos binds from the route segment of the same name and goes to the service
               // as given, with no range check in this action.
               var result = _aplicFatura.RecuperarHistoricoFaturaConsumoPorAnos(codigoUc, quantAnos);

               return RetSucesso("", result);
            }
            catch (Exception e)
            {
                return RetErro(ExtensaoException.uTratar(e));
            }
        }

        [Authorize]
        [HttpGet("RecuperarFaturasPorAnoMobile/{codigoUc}/{quantAnos}")]
        public IActionResult RecuperarFaturasPorAnoMobile([FromRoute]long codigoUc, int quantAnos)
        {
            try
            {
               DadosTokenHelper.Dados().UCValida(codigoUc);
               // This service method takes the year count first and the UC code second, the
               // reverse of the history call above.
               var result = _aplicFatura.RecuperarFaturasPorAnoMobile(quantAnos, codigoUc);
               return RetSucesso("", result);
            }
            catch (Exception e)
            {
                return RetErro(ExtensaoException.uTratar(e));
            }
        }

        [Authorize]
        [HttpGet("RecuperarFaturasAbertasMobile/{codigoUc}")]
        public IActionResult RecuperarFaturasAbertasMobile([FromRoute]long codigoUc)
        {
            try
            {
               DadosTokenHelper.Dados().UCValida(codigoUc);
               var result = _aplicFatura.RecuperarFaturasAbertasMobile(codigoUc);
          
               return RetSucesso("", result);
            }
            catch (Exception e)
            {
                return RetErro(ExtensaoException.uTratar(e));
            }
        }


        [Authorize]
        [HttpGet("RecuperarPdfFaturaMobile/{codigoUc}/{codigoFatura}")]
        public IActionResult RecuperarPdfFaturaMobile([FromRoute]long codigoUc, int codigoFatura)
        {
            try
            {
               DadosTokenHelper.Dados().UCValida(codigoUc);
               // The PDF result is passed to RetSucesso like every other result here; no file
               // result is built in this action.
               var result = _aplicFaturaMobile.RecuperarPdfFaturaMobile(codigoUc, codigoFatura);
          
               return RetSucesso("", result);
            }
            catch (Exception e)
            {
                return RetErro(ExtensaoException.uTratar(e));
            }
        }


        [Authorize]
        [HttpGet("RecuperarPdfBarraMobile/{codigoUc}/{codigoFatura}")]
        public IActionResult RecuperarPdfBarraMobile([FromRoute]long codigoUc, int codigoFatura)
        {
            try
            {
               DadosTokenHelper.Dados().UCValida(codigoUc);
               var result = _aplicFaturaMobile.RecuperarPdfBarraMobile(codigoUc, codigoFatura);
               return RetSucesso("", result);
            }
            catch (Exception e)
            {
                return RetErro(ExtensaoException.uTratar(e));
            }
        }
    }
}
