/*
 * Groups the distributed-generation endpoints for one consumer unit under api/GeracaoDistribuida,
 * backed by IAplicUcMicrogeracao plus IAplicUc for the owner lookup. Every action first reads a
 * unit code, from the query string or from the body DTO, and calls UCValida on the token data with
 * it before touching a service, so a throwing check ends the request in the catch block. Results
 * go back through RetSucesso, except the informative PDF, which is returned as a file. Error text
 * comes from ex.Message in three GET handlers and from uTratar() everywhere else.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;
using System.IO;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.AgenciaVirtual.BFF.Dominio.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/GeracaoDistribuida")]
    public class UcMicrogeracaoController : ControllerSeldavioBase
    {
        private readonly IAplicUcMicrogeracao _aplicUcMicrogeracao;
        /// <summary>
        /// Used only by BuscarProprietarioUC, while every other action goes through
        /// _aplicUcMicrogeracao.
        /// </summary>
        private readonly IAplicUc _aplicUc;

        public UcMicrogeracaoController(IAplicUcMicrogeracao aplicUcMicrogeracao, IAplicUc aplicUc)
        {
            _aplicUcMicrogeracao = aplicUcMicrogeracao;
            _aplicUc = aplicUc;
        }

        [HttpGet("RecuperarDadosGeracaoDistribuida")]
        [SwaggerResponse(200, Type = typeof(DadosUcMicrogeracaoDTO))]
        public IActionResult RecuperarDadosGeracaoDistribuida([FromQuery]long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var res = _aplicUcMicrogeracao.BuscarDadosUcMicrogeracao(codigoUc);
                return RetSucesso("", res);
            }
            catch (Exception ex)
            {
                // The raw exception message is sent here, not the uTratar() form used by the write
                // and informative actions.
                return RetErro(ex.Message);
            }
        }

        [HttpGet("RecuperarDadosHistoricoGeracao")]
        [SwaggerResponse(200, Type = typeof(RetornoDadosHistoricoGeracaoCanais))]
        public IActionResult RecuperarDadosHistoricoGeracao([FromQuery]long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var res = _aplicUcMicrogeracao.BuscaDadosHistoricoGeracao(codigoUc);
                return RetSucesso("", res);
            }
            catch (Exception ex)
            {
                return RetErro(ex.Message);
            }
        }

        [HttpGet("RecuperarNovaTrocaMicrogeracao")]
        [SwaggerResponse(200, Type = typeof(DadosRecuperarNovoUcTrMicrogerecaoDTO))]
        public IActionResult RecuperarNovaTrocaMicrogeracao([FromQuery]long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var res = _aplicUcMicrogeracao.RecuperarNovaTrocaMicrogeracao(codigoUc);
                return RetSucesso("", res);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpPost("SalvarTrocaMicrogeracao")]
        public IActionResult SalvarTrocaMicrogeracao([FromBody]UcTrMicrogeracao dto)
        {
            try
            {
                // The unit is taken from the body, so the check applies to the same unit the
                // change is saved for.
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                _aplicUcMicrogeracao.SalvarTrocaMicrogeracao(dto);
                // The success text goes in the message argument with null data, the reverse of the
                // other actions here.
                return RetSucesso("Microgeração alterada com sucesso!", null);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpGet("BuscarProprietarioUC")]
        [SwaggerResponse(200, Type = typeof(DadosUcConsumidor))]
        public IActionResult BuscarProprietarioUC([FromQuery]long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                // Owner data comes from the general unit service rather than the microgeneration
                // one, but the same UCValida check guards it.
                var res = _aplicUc.BuscarProprietarioUC(codigoUc);
                return RetSucesso("", res);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
        [HttpGet("DadosInformativoMicrogeracao")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(RetDadosInformativoMicrogeracaoDTO))]
        public IActionResult DadosInformativoMicrogeracao([FromQuery]long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var res = _aplicUcMicrogeracao.DadosInformativoMicrogeracao(codigoUc);

                return RetSucesso("", res);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpPost]
        [Route("InformativoMicrogeracao")]
        [SwaggerResponse(200, Type = typeof(FileContentResult))]
        public IActionResult InformativoMicrogeracao([FromBody]InformativoMicrogeracaoDTO dto)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                // The service returns a link to the PDF rather than its bytes, and the helper
                // turns that link into a byte array before the response is built.
                var linkPdf = _aplicUcMicrogeracao.InformativoMicrogeracao(dto);
                var arquivo = AgenciaVirtualBffHelper.ConverteLinkPdfEmBytes(linkPdf);
                // Sends the bytes with the application/pdf type and a fixed download name,
                // bypassing the RetSucesso wrapper. Failures still come back as RetErro, so
                // clients must handle both response shapes.
                return File(arquivo, "application/pdf", "informativomicrogeracao.pdf");
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpGet("BuscaDadosHistoricoGeracaoConsumo")]
        [SwaggerResponse(200, Type = typeof(RetornoDadosHistoricoGeracaoConsumoCanais))]
        public IActionResult BuscaDadosHistoricoGeracaoConsumo([FromQuery]long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                // Shares the ex.Message error path of the first two GET handlers rather than
                // uTratar().
                var res = _aplicUcMicrogeracao.BuscaDadosHistoricoGeracaoConsumo(codigoUc);
                return RetSucesso("", res);
            }
            catch (Exception ex)
            {
                return RetErro(ex.Message);
            }
        }
    }
}
