/*
 * Exposes the authenticated invoice endpoints under api/Fatura: invoices by year, years with
 * invoices, a 60-month consumption history, consumption info, invoice details, a carousel view and
 * the income-tax statement. Seven of the eight actions first call
 * DadosTokenHelper.Dados().UCValida with the requested UC code and only then ask IAplicFatura for
 * data, so a throw from that check skips the service call and comes back as an error.
 * RecuperarDetalhesFatura receives only an invoice code and makes no such call. Errors return the
 * exception message, except for the income-tax PDF, which uses uTratar.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.Infra;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/Fatura")]
    public class FaturaController : ControllerSeldavioBase
    {
        private readonly IAplicFatura _aplicFatura;
        public FaturaController(IAplicFatura aplicFatura)
        {
            _aplicFatura = aplicFatura;
        }


        #region Visão geral "Recuperar Faturas Por Ano(Vírgula ou decimal), Recuperar Anos Com Fatura, Recuperar Histórico Fatura Consumo 60 meses, recuperar informacao de consumo historico"

        [HttpGet, Route("RecuperarFaturasPorAno")]
        [SwaggerResponse(200, Type = typeof(List<DadosRecuperarFaturasPorAnoDTO>))]
        public IActionResult RecuperarFaturasPorAno([FromQuery] RecuperarFaturasPorAnoDTO dto)
        {
            try
            {
                // The UC check runs before the service call, so if UCValida throws, the catch
                // returns its message and RecuperarFaturasPorAno is never reached. The UC code is
                // read from the query-bound DTO.
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);

                var retorno = _aplicFatura.RecuperarFaturasPorAno(dto);

                return RetSucesso("", retorno);
            }
            catch (Exception e)
            {
                return RetErro(e.Message);
            }
        }


        /// <summary>
        /// For example, GET api/Fatura/RecuperarAnosComFatura/1001 binds codigoUc to 1001 from the
        /// path, checks it, and then returns the service's list of years.
        /// </summary>
        [HttpGet, Route("RecuperarAnosComFatura/{codigoUc}")]
        [SwaggerResponse(200, Type = typeof(List<int>))]
        public IActionResult RecuperarAnosComFatura([FromRoute] long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);

                var retorno = _aplicFatura.RecuperarAnosComFatura(codigoUc);

                return RetSucesso("", retorno);
            }
            catch (Exception e)
            {
                return RetErro(e.Message);
            }
        }


        /// <summary>
        /// Here codigoUc comes from the query string instead, as in
        /// RecuperarHistoricoFaturaConsumo60Meses?codigoUc=1001, and the check and error handling
        /// are the same as above.
        /// </summary>
        [HttpGet, Route("RecuperarHistoricoFaturaConsumo60Meses")]
        [SwaggerResponse(200, Type = typeof(List<DadosRecuperarHistoricoFaturaConsumoDTO>))]
        public IActionResult RecuperarHistoricoFaturaConsumo60Meses([FromQuery] long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);

                var retorno = _aplicFatura.RecuperarHistoricoFaturaConsumo60Meses(codigoUc);

                return RetSucesso("", retorno);
            }
            catch (Exception e)
            {
                return RetErro(e.Message);
            }
        }


        [HttpGet, Route("RecuperarDadosInfoConsumoHistorico")]
        [SwaggerResponse(200, Type = typeof(RetDadosInfoConsumoHistorico))]
        public IActionResult RecuperarDadosInfoConsumoHistorico([FromQuery] long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);

                var retorno = _aplicFatura.RecuperarDadosInfoConsumoHistorico(codigoUc);

                return RetSucesso("", retorno);
            }
            catch (Exception e)
            {
                return RetErro(e.Message);
            }
        }

        #endregion


        #region Detalhes Fatura

        [HttpGet, Route("RecuperarDetalhesFatura")]
        [SwaggerResponse(200, Type = typeof(RetDadosDetalheFatura))]
        public IActionResult RecuperarDetalhesFatura([FromQuery] int codigoFatura)
        {
            try
            {
                // The request carries only the invoice code, so no UC check comes before this
                // service call.
                var retorno = _aplicFatura.RecuperaDetalhesFatura(codigoFatura);

                return RetSucesso("", retorno);
            }
            catch (Exception e)
            {
                return RetErro(e.Message);
            }
        }


        [HttpGet, Route("RecuperaDetalhesFaturaCarrossel")]
        [SwaggerResponse(200, Type = typeof(RetDadosDetalheFaturaCarrosselDTO))]
        public IActionResult RecuperaDetalhesFaturaCarrossel([FromQuery] long codigoUc, DateTime anoMesUltimaFatura)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);

                // anoMesUltimaFatura is passed through as received, together with the UC code that
                // was just checked.
                var retorno = _aplicFatura.RecuperaDetalhesFaturaCarrossel(codigoUc, anoMesUltimaFatura);

                return RetSucesso("", retorno);
            }
            catch (Exception e)
            {
                return RetErro(e.Message);
            }
        }

        #endregion


        #region Imposto De Renda "Informativo Imposto De Renda, Recuperar Anos Com Imposto"

        [HttpPost, Route("InformativoImpostoDeRenda")]
        [SwaggerResponse(200, Type = typeof(FileContentResult))]
        public IActionResult InformativoImpostoDeRenda([FromBody] InformativoImpostoDeRendaDTO dto)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);

                // The service returns a string, which
                // AgenciaVirtualBffHelper.ConverteLinkPdfEmBytes turns into the byte array sent
                // back.
                string caminho = _aplicFatura.InformativoImpostoDeRenda(dto);

                byte[] bytes = AgenciaVirtualBffHelper.ConverteLinkPdfEmBytes(caminho);

                // The bytes are returned as a file download with content type application/pdf and
                // the fixed name informativoimpostoderenda.pdf, instead of being wrapped in
                // RetSucesso like the other actions.
                return File(bytes, "application/pdf", "informativoimpostoderenda.pdf");
            }
            catch (Exception e)
            {
                // Failures in the UC check, the service or the byte conversion all land here and
                // are reported through uTratar.
                return RetErro(e.uTratar());
            }
        }


        [HttpGet, Route("RecuperarAnosComImposto/{codigoUc}")]
        [SwaggerResponse(200, Type = typeof(List<int>))]
        public IActionResult RecuperarAnosComImposto([FromRoute] long codigoUc)
        {
            try
            {
                // The same UC check runs before the years with income-tax data are read, and the
                // code comes from the path as in RecuperarAnosComFatura.
                DadosTokenHelper.Dados().UCValida(codigoUc);

                var retorno = _aplicFatura.RecuperarAnosComImposto(codigoUc);

                return RetSucesso("", retorno);
            }
            catch (Exception e)
            {
                return RetErro(e.Message);
            }
        }

        #endregion Imposto De Renda "Informativo Imposto De Renda, Recuperar Anos Com Imposto"
    }
}
