/*
 * Receives irregularity reports and returns the generated service number as numeroAtendimento,
 * taken from the Id of the object that SalvarDenunciaIrregularidade returns. Two save routes share
 * that call: one fills the DTO's Inscricao from IAplicUsuarios, and the other first checks a
 * reCAPTCHA on the raw request. Only the data-loading GET carries [Authorize]. Every action
 * returns errors as the exception's own Message.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using Seldavio.AgenciaVirtual.BFF.Dominio;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.NetCore.Api.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.Atendimentos
{
    [AutorizacaoTokenExterno]
    [Route("api/DenunciaIrregularidade")]
    public class DenunciaIrregularidadeController : ControllerSeldavioBase
    {
        private readonly IAplicDenunciaIrregularidade _aplicDenunciaIrregularidade;
        private readonly IAplicUsuarios _aplicUsuarios;

        public DenunciaIrregularidadeController(IAplicDenunciaIrregularidade aplicDenunciaIrregularidade,
                                                IAplicUsuarios aplicUsuarios)
        {
            _aplicDenunciaIrregularidade = aplicDenunciaIrregularidade;
            _aplicUsuarios = aplicUsuarios;
        }

        [HttpPost]
        [Route("SalvarDenunciaIrregularidade")]
        public IActionResult SalvarDenunciaIrregularidade([FromBody] GerarDenunciaIrregularidadeDTO dto)
        {
            try
            {
                // Replaces whatever Inscricao the client sent with the one IAplicUsuarios finds,
                // before the DTO is saved.
                dto.Inscricao = _aplicUsuarios.BuscarInscricaoUsuario();
                var atendimento = _aplicDenunciaIrregularidade.SalvarDenunciaIrregularidade(dto);
                return RetSucesso("Solicitação enviada com sucesso!", new { numeroAtendimento = atendimento.Id });
            }
            catch (Exception ex)
            {
                return RetErro(ex.Message);
            }
        }

        [HttpPost]
        [Route("SalvarDenunciaIrregularidadeAntesLogin")]
        public IActionResult SalvarDenunciaIrregularidadeAntesLogin([FromBody] GerarDenunciaIrregularidadeDTO dto)
        {
            try
            {
                // Checked before saving, so if the verification throws, nothing is saved and the
                // catch returns its message. On this route the DTO's Inscricao stays as the client
                // sent it.
                RecaptchaHelper.VerificaRecaptcha(Request);

                var atendimento = _aplicDenunciaIrregularidade.SalvarDenunciaIrregularidade(dto);
                return RetSucesso("Solicitação enviada com sucesso!", new { numeroAtendimento = atendimento.Id });
            }
            catch (Exception ex)
            {
                return RetErro(ex.Message);
            }
        }

        [HttpGet]
        [Authorize]
        [Route("DadosGerarDenunciaIrregularidadePosLogin")]
        [SwaggerResponse(200, Type = typeof(RetDadosGerarDenunciaIrregularidadePosLoginDTO))]
        public IActionResult DadosGerarDenunciaIrregularidadePosLogin(long codigoUc)
        {
            try
            {
                // The UC check comes before the form data is loaded, so a check that throws ends
                // the call in the catch.
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var ret = _aplicDenunciaIrregularidade.DadosGerarDenunciaIrregularidadePosLogin(codigoUc);
                return RetSucesso("", ret);
            }
            catch (Exception ex)
            {
                return RetErro(ex.Message);
            }
        }
    }
}
