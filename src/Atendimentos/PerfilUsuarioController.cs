/*
 * Backs the user-profile screens: it reads the profile and UC data, sends update requests for a
 * UC's bill, general and delivery data, produces debt-clearance and ANEEL contract PDFs, and lists
 * and downloads documents. Each action delegates to one of four injected application services and
 * wraps the outcome with RetSucesso or RetErro from the base controller. Actions that receive a UC
 * code call DadosTokenHelper.Dados().UCValida on it before anything else, so the service call is
 * skipped if that check throws. Errors are reported in three ways: the raw Message, uTratar, or
 * the base exception's message together with its Data.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.Infra;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.Atendimentos
{
    /// <summary>
    /// [Authorize] on the class applies to every action, so ASP.NET Core authorization runs for all
    /// the routes below.
    /// </summary>
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/PerfilUsuario")]
    public class PerfilUsuarioController : ControllerSeldavioBase
    {
        /// <summary>
        /// Set only in the constructor. _aplicConsumidor serves the profile, carousel,
        /// RecuperarRetornoAfericao and consumer-code reads; _aplicPerfilUsuario serves the
        /// updates, PDFs, documents and due dates; _aplicUsuarios serves the e-mail check; and
        /// _aplicUc serves the open-invoice notices.
        /// </summary>
        private readonly IAplicPerfilUsuario _aplicPerfilUsuario;
        private readonly IAplicConsumidor _aplicConsumidor;
        private readonly IAplicUsuarios _aplicUsuarios;
        private readonly IAplicUc _aplicUc;

        public PerfilUsuarioController(IAplicPerfilUsuario aplicPerfilUsuario,
                                       IAplicConsumidor aplicConsumidor,
                                       IAplicUsuarios aplicUsuarios,
                                       IAplicUc aplicUc)
        {
            _aplicPerfilUsuario = aplicPerfilUsuario;
            _aplicConsumidor = aplicConsumidor;
            _aplicUsuarios = aplicUsuarios;
            _aplicUc = aplicUc;
        }

        [HttpGet]
        [Route("BuscarPerfilUsuario")]
        [SwaggerResponse(200, Type = typeof(RetBuscarPerfilUsuarioDTO))]
        public IActionResult BuscarPerfilUsuario()
        {
            try
            {
                // Takes nothing from the request, so which profile is returned is decided inside
                // the service.
                var retBuscarPerfilUsuarioDTO = _aplicConsumidor.BuscarPerfilUsuario();
                return RetSucesso("", retBuscarPerfilUsuarioDTO);
            }
            catch (Exception ex)
            {
                return RetErro(ex.Message);
            }
        }

        [HttpGet]
        [Route("BuscarPerfilUsuarioUc")]
        [SwaggerResponse(200, Type = typeof(RetBuscarPerfilUsuarioUcDTO))]
        public IActionResult BuscarPerfilUsuarioUc([FromQuery] long codigoUc)
        {
            try
            {
                // The query code is validated first, so if UCValida throws, the profile for that
                // UC is never read.
                DadosTokenHelper.Dados().UCValida(codigoUc);

                var retBuscarPerfilUsuarioUcDTO = _aplicConsumidor.BuscarPerfilUsuarioUc(codigoUc);
                return RetSucesso("", retBuscarPerfilUsuarioUcDTO);
            }
            catch (Exception ex)
            {
                return RetErro(ex.Message);
            }
        }

        [HttpGet]
        [Route("BuscarPerfilUsuarioUcCarrossel")]
        [SwaggerResponse(200, Type = typeof(RetPerfilUsuarioUcCarrosselDTO))]
        public IActionResult BuscarPerfilUsuarioUcCarrossel()
        {
            try
            {
                var retPerfilUsuarioUcCarrosselDTO = _aplicConsumidor.BuscarPerfilUsuarioUcCarrossel();
                return RetSucesso("", retPerfilUsuarioUcCarrosselDTO);
            }
            catch (Exception ex)
            {
                return RetErro(ex.Message);
            }
        }

        [HttpPost]
        [Route("AtualizarDadosDaContaDeEnergia")]
        public IActionResult AtualizarDadosDaContaDeEnergia([FromBody] AtualizarDadosDaContaDeEnergiaDTO dto)
        {
            try
            {
                // Here the UC comes from the body DTO, and it is validated before the update
                // request is forwarded.
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                var retAtualizarDadosDaContaDeEnergiaDTO = _aplicPerfilUsuario.AtualizarDadosDaContaDeEnergia(dto);
                // The success text embeds <br/>, so a client showing it as plain text would
                // display the tag.
                return RetSucesso("Solicitação de atualização dos dados da conta enviada com sucesso! <br/>Aguarde a aprovação da empresa.", retAtualizarDadosDaContaDeEnergiaDTO);
            }
            catch (Exception ex)
            {
                return RetErro(ex.Message);
            }
        }

        [HttpPost]
        [Route("AtualizarDadosGeraisDaUc")]
        public IActionResult AtualizarDadosGeraisDaUc([FromBody] AtualizarDadosGeraisDaUcDTO dto)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                var retAtualizarDadosGeraisDaUcDTO = _aplicPerfilUsuario.AtualizarDadosGeraisDaUc(dto);
                return RetSucesso("Solicitação de atualização dos dados gerais da UC enviada com sucesso! <br/>Aguarde a aprovação da empresa.", retAtualizarDadosGeraisDaUcDTO);
            }
            catch (Exception ex)
            {
                return RetErro(ex.Message);
            }
        }

        [HttpPost]
        [Route("AtualizarDadosDeEntrega")]
        public IActionResult AtualizarDadosDeEntrega([FromBody] AtualizarDadosDeEntregaDTO dto)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                var retAtualizarDadosDeEntregaDTO = _aplicPerfilUsuario.AtualizarDadosDeEntrega(dto);
                // Follows the same validate-then-forward pattern as the two updates above; only
                // the DTO type, service method and message differ.
                return RetSucesso("Solicitação de atualização dos dados de entrega da UC enviada com sucesso! <br/>Aguarde a aprovação da empresa.", retAtualizarDadosDeEntregaDTO);
            }
            catch (Exception ex)
            {
                return RetErro(ex.Message);
            }
        }

        [HttpGet]
        [Route("DadosDeclaracaoQuitacaoDebitos")]
        [SwaggerResponse(200, Type = typeof(RetDadosDeclaracaoQuitacaoDebitosDTO))]
        public IActionResult DadosDeclaracaoQuitacaoDebitos([FromQuery] long codigoUc)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(codigoUc);
                // This GET returns the service's data as JSON, while the POST
                // DeclaracaoQuitacaoDebitos below returns the PDF file.
                var ret = _aplicPerfilUsuario.DadosDeclaracaoQuitacaoDebitos(codigoUc);
                return RetSucesso("", ret);
            }
            catch (Exception ex)
            {
                return RetErro(ex.Message);
            }
        }

        [HttpPost]
        [Route("DeclaracaoQuitacaoDebitos")]
        [SwaggerResponse(200, Type = typeof(FileContentResult))]
        public IActionResult DeclaracaoQuitacaoDebitos([FromBody] DeclaracaoQuitacaoDebitosDTO dto)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                var ret = _aplicPerfilUsuario.DeclaracaoQuitacaoDebitos(dto);
                // The service returns a link rather than the file. The helper turns LinkPdf into
                // bytes so the PDF is sent in this response under a fixed file name.
                var doc = AgenciaVirtualBffHelper.ConverteLinkPdfEmBytes(ret.LinkPdf);
                // On failure the catch answers with RetErro instead of a file, so clients must
                // handle two kinds of response on this route.
                return File(doc, "application/pdf", "declaracaoquitacaodebitos.pdf");
            }
            catch (Exception ex)
            {
                return RetErro(ex.Message);
            }
        }

        [HttpPost]
        [Route("ImpressaoContratoAneel")]
        [SwaggerResponse(200, Type = typeof(FileContentResult))]
        public IActionResult ImpressaoContratoAneel([FromBody] ImpressaoContratoAneelDTO dto)
        {
            try
            {
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                // Same flow as the declaration: validate the UC, get LinkPdf from the service,
                // convert it to bytes and send it as contratoaneel.pdf.
                var ret = _aplicPerfilUsuario.ImpressaoContratoAneel(dto);
                var doc = AgenciaVirtualBffHelper.ConverteLinkPdfEmBytes(ret.LinkPdf);
                return File(doc, "application/pdf", "contratoaneel.pdf");
            }
            catch (Exception ex)
            {
                return RetErro(ex.Message);
            }
        }


        [HttpGet]
        [Route("ListarDocumentos")]
        [SwaggerResponse(200, Type = typeof(List<VUseDocs>))]
        public IActionResult ListarDocumentos()
        {
            try
            {
                // Lists documents with no input from the request. From here on, errors go through
                // uTratar rather than the raw Message.
                var ret = _aplicPerfilUsuario.ListarDocumentos();
                return RetSucesso("", ret);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpGet]
        [Route("DownloadDocumento")]
        [SwaggerResponse(200, Type = typeof(byte[]))]
        public IActionResult DownloadDocumento([FromQuery] int codigoDoc)
        {
            try
            {
                // The document code from the query string goes straight to the service. Its result
                // is wrapped by RetSucesso rather than returned as a File, unlike the PDF routes.
                var documento = _aplicPerfilUsuario.DownloadDocumento(codigoDoc);
                return RetSucesso("", documento);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpGet]
        [Route("RecuperarRetornoAfericao")]
        [SwaggerResponse(200, Type = typeof(byte[]))]
        public IActionResult RecuperarRetornoAfericao()
        {
            try
            {
                // Like the profile reads, this takes no input and leaves the choice of data to
                // _aplicConsumidor.
                var afericoes = _aplicConsumidor.RecuperarRetornoAfericao();
                return RetSucesso("", afericoes);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpGet]
        [Route("RecuperarVencimentos")]
        [SwaggerResponse(200, Type = typeof(List<RetDiasVencDTO>))]
        public IActionResult RecuperarVencimentos([FromQuery] int codigoGrupoFat)
        {
            try
            {
                // The billing group code from the query is handed straight to the service.
                var retDiasVencDTOs = _aplicPerfilUsuario.RecuperarVencimentos(codigoGrupoFat);
                return RetSucesso("", retDiasVencDTOs);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
        [HttpGet("RecuperarPerfilUsuarioSemUc")]
        [SwaggerResponse(200, Type = typeof(PerfilUsuarioSemUc))]
        public IActionResult RecuperarPerfilUsuarioSemUc([FromQuery] string email)
        {
            try
            {
                // Runs before the lookup, so if the e-mail check throws, the profile is never
                // fetched.
                _aplicUsuarios.ValidarUsuarioLogadoPorEmail(email);
                var retorno = _aplicPerfilUsuario.RecuperarPerfilUsuarioSemUc(email);
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                // GetBaseException unwraps to the innermost exception. Both its message and its
                // Data dictionary are sent, unlike in the other actions.
                return RetErro(ex.GetBaseException().Message, ex.GetBaseException().Data);
            }
        }

        [HttpGet]
        [Route("BuscaAvisosComFaturasAbertas")]
        [SwaggerResponse(200, Type = typeof(byte[]))]
        public IActionResult BuscaAvisosComFaturasAbertas()
        {
            try
            {
                // Works in two steps: the consumer code is looked up first, then passed to
                // IAplicUc, which returns the notices for it.
                var codigoConsumidor = _aplicConsumidor.BuscarCodigoConsumidorUsuario();
                var retorno = _aplicUc.BuscaAvisosComFaturasAbertas(codigoConsumidor);
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
    }
}
