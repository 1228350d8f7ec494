/*
 * Exposes the invoice endpoints under api/ImprimirFaturas as thin wrappers around the injected
 * IAplicImprimirFaturas service: each action checks access, forwards its parameters to one or two
 * service calls and wraps the result with RetSucesso, or turns any exception into RetErro. Most
 * actions first call DadosTokenHelper.Dados().UCValida on the unit code, so the service runs only
 * after that check returns without throwing. The PDF actions get a link from the service and turn
 * it into bytes with AgenciaVirtualBffHelper.ConverteLinkPdfEmBytes before returning a file. Two
 * actions instead take a Base64 token in the route and let the service validate its decoded
 * content.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;
using ApiInfra = Api.Infra.Auth;
using Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot;
using Seldavio.AgenciaVirtual.BFF.Dominio.Infra;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    /// <summary>
    /// The external-token attribute is on the class, so it covers every action here, including
    /// those without [Authorize]; [Authorize] is added action by action.
    /// </summary>
    [ApiInfra.AutorizacaoTokenExterno]
    [Route("api/ImprimirFaturas")]
    public class ImprimirFaturasController : Seldavio.NetCore.Api.Base.ControllerSeldavioBase
    {
        /// <summary>
        /// Set once by dependency injection in the constructor; it is the only state the controller
        /// keeps, and every action delegates to it.
        /// </summary>
        private readonly IAplicImprimirFaturas _aplicImprimirFaturas;

        public ImprimirFaturasController(IAplicImprimirFaturas aplicImprimirFaturas)
        {
            _aplicImprimirFaturas = aplicImprimirFaturas;
        }
        
        /// <summary>
        ///     Recupera os dados para impressão as faturas em aberto (2ª via rápida)
        /// </summary>
        [HttpGet("Recuperar2ViaRapida")]
        [SwaggerResponse(200, Type = typeof(List<ListaFaturasImpressaoDTO>))]
        public IActionResult Recuperar2ViaRapida([FromQuery] long codigoUc)
        {
            try
            {
                // This action has no [Authorize] and no UCValida call, so the reCAPTCHA check on
                // the incoming request is its only gate; if that check throws, the service call is
                // skipped and the catch returns the error.
                RecaptchaHelper.VerificaRecaptcha(Request);
                var retorno = _aplicImprimirFaturas.MontaDadosFaturasEmAberto2ViaRapida(codigoUc);
                // The first argument to RetSucesso is left empty throughout this controller; only
                // the second carries data.
                return RetSucesso("",  retorno);
            }
            catch (Exception ex)
            {
                // uTratar converts the exception before RetErro receives it, so failures from the
                // validation steps and from the service leave through the same error response.
                return RetErro(ex.uTratar());
            }
        }
        
        /// <summary>
        ///     Recupera os dados para impressão as faturas em aberto
        /// </summary>
        [Authorize]
        [HttpGet("RecuperarFaturasEmAberto")]
        [SwaggerResponse(200, Type = typeof(FaturasEmAbertoDTO))]
        public IActionResult RecuperarFaturasEmAberto([FromQuery] long codigoUc)
        {
            try
            {
                // UCValida runs before the service, so a unit code rejected for the current token
                // data throws and never reaches MontaDadosFaturasEmAberto; the same guard opens
                // the other UC-based actions below.
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var retorno = _aplicImprimirFaturas.MontaDadosFaturasEmAberto(codigoUc);
                return RetSucesso("",  retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        ///     Recuperar dados da última fatura paga da Uc
        /// </summary>
        [Authorize]
        [HttpGet("RecuperarUltimaFaturaPagaUc")]
        [SwaggerResponse(200, Type = typeof(ListaFaturasImpressaoDTO))]
        public IActionResult RecuperarUltimaFaturaPagaUc([FromQuery] long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var retorno = _aplicImprimirFaturas.RecuperarUltimaFaturaPaga(codigoUc);
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        ///     Recuperar dados para resumo na ultima fatura Uc
        /// </summary>
        [Authorize]
        [HttpGet("RecuperarResumoUltimaFaturaUc")]
        [SwaggerResponse(200, Type = typeof(DadosRetornoUltimaFaturaUc))]
        public IActionResult RecuperarResumoUltimaFaturaUc([FromQuery] long codigoUc)        
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var retorno = _aplicImprimirFaturas.RecuperarResumoUltimaFaturaUc(codigoUc);
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        ///     Recuperar dados para resumo de fatura
        /// </summary>
        [Authorize]
        [HttpGet("RecuperarResumoFatura")]
        [SwaggerResponse(200, Type = typeof(DadosRetornoFatura))]
        public IActionResult RecuperarResumoFatura([FromQuery] int codigoCodFatura)
        {
            try
            {
                // This action takes only the invoice code, so no unit-code check comes before the
                // call; the value goes straight to RecuperarResumoFatura.
                var retorno = _aplicImprimirFaturas.RecuperarResumoFatura(codigoCodFatura);
                return RetSucesso("",  retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }

        }

        /// <summary>
        ///     Recuperar link para emissao de fatura pdf
        /// </summary>
        [Authorize]
        [HttpGet("GerarLinkPdfFatura")]
        [SwaggerResponse(200, Type = typeof(FileContentResult))]
        public IActionResult GerarLinkPdfFatura([FromQuery] long codigoUc, int codigoFatura)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                // This overload fixes the third argument to true and the fourth to null; the
                // GerarLinkPdfFaturaAtendimentoOpcional route below lets the caller supply both.
                var link = _aplicImprimirFaturas.GerarLinkPdfFatura(codigoUc, codigoFatura, true,null);
                // The service returns a link, not the document; the helper converts it to a byte
                // array, and File sends that as application/pdf named fatura.pdf.
                var dados = AgenciaVirtualBffHelper.ConverteLinkPdfEmBytes(link);
                return File(dados, "application/pdf", "fatura.pdf");
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }

        }
        
        
        /// <summary>
        ///     Recuperar link para emissao de fatura pdf
        /// </summary>
        [Authorize]
        [HttpGet("GerarLinkPdfFaturaAtendimentoOpcional")]
        [SwaggerResponse(200, Type = typeof(FileContentResult))]
        public IActionResult GerarLinkPdfFatura([FromQuery] long codigoUc, int codigoFatura, bool gerarAtendimento, int tipoDoc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                // The flow matches the previous action, but gerarAtendimento and tipoDoc come from
                // the request. As simple types without an attribute and absent from the route,
                // they and codigoFatura are found in the query string by default model binding.
                var link = _aplicImprimirFaturas.GerarLinkPdfFatura(codigoUc, codigoFatura, gerarAtendimento, tipoDoc);
                var dados = AgenciaVirtualBffHelper.ConverteLinkPdfEmBytes(link);
                return File(dados, "application/pdf", "fatura.pdf");
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }

        }

        /// <summary>
        ///     Recupera o XML da Nf3e
        /// </summary>
        [Authorize]
        [HttpGet("RecuperaXmlNf3e")]
        [SwaggerResponse(200, Type = typeof(byte[]))]
        public IActionResult RecuperaXmlNf3e([FromQuery] long codigoUc, int codigoFatura)
        {

            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                // codigoUc is used only for the check; the XML lookup receives just the invoice
                // code, and the bytes go out inside the RetSucesso payload rather than as a file.
                var xmlBytes = _aplicImprimirFaturas.RecuperaXmlNf3e(codigoFatura);
                return RetSucesso("", xmlBytes);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        ///     Recuperar pix para a fatura
        /// </summary>
        [Authorize]
        [HttpGet("RecuperarPixFatura")]
        [SwaggerResponse(200, Type = typeof(DadosRecuperarPixFaturaDTO))]
        public IActionResult RecuperarPixFatura([FromQuery] long codigoUc, int codigoFatura)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                // As with the XML action, codigoUc feeds only the check, and RecuperarPixFatura
                // receives only the invoice code.
                var retorno = _aplicImprimirFaturas.RecuperarPixFatura(codigoFatura);
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        ///     Recuperar dados resumidos da fatura para o mobile
        /// </summary>
        [HttpGet("RecuperarDadosFaturaMobile/{codigoFatura}/{codigoUc}")]
        [SwaggerResponse(200, Type = typeof(FaturaResumidaAgenciaMobileDTO))]
        public IActionResult RecuperarDadosFaturaMobile([FromRoute] int codigoFatura, long codigoUc)
        {
            try
            {
                // Both values come from the route: for
                // api/ImprimirFaturas/RecuperarDadosFaturaMobile/123/456, codigoFatura is 123 and
                // codigoUc is 456. Default binding matches codigoUc by name even though only the
                // first parameter has [FromRoute].
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var retorno = _aplicImprimirFaturas.RecuperarDadosFaturaMobile(codigoFatura);
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        ///     Recupera dados da 2vira da fatura (Vencimento e link do pdf)
        ///     Uso para envio particionado
        /// </summary>
        [HttpGet("Recuperar2ViaFaturaVencimentoELinkPdf/{token}")]
        [SwaggerResponse(200, Type = typeof(List<Dados2ViaFaturaVencimentoELinkPdfDTO>))]
        public IActionResult Recuperar2ViaFaturaVenctoELinkPdf([FromRoute] string token)
        {
            try
            {
                // The route token is Base64-decoded first, and the service then validates the
                // decoded text and returns the unit code. No login or UCValida takes part, so
                // access depends on what ValidarTokenDecodeUc2ViaFatura accepts.
                var  TokenDecode = AgenciaVirtualBffHelper.Base64Decode(token);
                var uc = _aplicImprimirFaturas.ValidarTokenDecodeUc2ViaFatura(TokenDecode);
                // Convert.ToInt64 turns the returned unit code into a long; a value it cannot
                // convert throws and ends in the catch like any other failure.
                var retorno = _aplicImprimirFaturas.Recuperar2ViaFaturaVencimentoELinkPdf(Convert.ToInt64(uc));
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }


        /// <summary>
        ///     Recupera 2a via fatura em arquivo (PDF) - Uso para envio digital
        /// </summary>
        [HttpGet("PdfFatura/{token}")]
        [SwaggerResponse(200, Type = typeof(FileContentResult))]
        public IActionResult PdfFatura([FromRoute] string token)
        {
            try
            {
                var TokenDecode = AgenciaVirtualBffHelper.Base64Decode(token);
                // Here the decoded token must yield both the unit and the invoice, returned
                // together in one object; the two codes select the PDF link, which becomes bytes
                // as in GerarLinkPdfFatura.
                var tokenDto = _aplicImprimirFaturas.ValidarTokenDecodeUcEFaturaPdfFatura(TokenDecode);
                var linkPdfFatura = _aplicImprimirFaturas.PdfFatura(tokenDto.CodigoUc, tokenDto.CodigoFatura);
                var dados = AgenciaVirtualBffHelper.ConverteLinkPdfEmBytes(linkPdfFatura);
                return File(dados, "application/pdf", "fatura.pdf");
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        ///     Recupera o Link para gera de link flexpag 
        /// </summary>
        [Authorize]
        [HttpGet("RecuperarLinkPagtoFlexpag/{codigoUc}")]
        [SwaggerResponse(200, Type = typeof(int))]
        public IActionResult RecuperarLinkPagtoFlexpag([FromRoute] long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                // The unit code comes from the route segment, so RecuperarLinkPagtoFlexpag/789
                // gives 789, and it is checked before the service is called.
                var retorno = _aplicImprimirFaturas.RecuperarLinkPagtoFlexpag(codigoUc);
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }


        /// <summary>
        ///     Recuperar se a UC possui contato digital ou nao
        /// </summary>
        [Authorize]
        [HttpGet("VerificaSePossuiEnvioDigital/{codigoUc}")]
        [SwaggerResponse(200, Type = typeof(int))]
        public IActionResult VerificaSePossuiEnvioDigital([FromRoute] long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                // The service takes a DTO rather than the raw code, so one is built with only
                // CodigoUc set; its other members keep their defaults.
                UcEnvioDigitalDTO dto = new UcEnvioDigitalDTO
                {
                    CodigoUc = codigoUc
                };

                var retorno = _aplicImprimirFaturas.VerificaSePossuiEnvioDigital(dto);
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        ///     Cadastrar email em Pessoa UC para envio da fatura (2VIRA)
        /// </summary>
        [Authorize]
        [HttpPost("SalvarUcEnvioDigital")]
        [SwaggerResponse(200, Type = typeof(SalvarUcEnvioDigitalDTO))]
        public IActionResult SalvarUcEnvioDigital([FromBody] SalvarUcEnvioDigitalDTO dto)
        {
            try
            {
                // The unit to check comes from the posted body here, so a body whose CodigoUc is
                // rejected throws before SalvarUcEnvioDigital is called. On success only the empty
                // message is returned, with no payload.
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                _aplicImprimirFaturas.SalvarUcEnvioDigital(dto);
                return RetSucesso("");
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        ///     Recuperar dados do envio digital
        /// </summary>
        [Authorize]
        [HttpGet("RecuperarDadosUcEnvioDigital/{codigoUc}")]
        [SwaggerResponse(200, Type = typeof(int))]
        public IActionResult RecuperarDadosUcEnvioDigital([FromRoute] long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                // Built the same way as in VerificaSePossuiEnvioDigital, with only CodigoUc filled
                // in.
                UcEnvioDigitalDTO dto = new UcEnvioDigitalDTO
                {
                    CodigoUc = codigoUc
                };

                var retorno = _aplicImprimirFaturas.RecuperarDadosUcEnvioDigital(dto);
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

    } 
}
