/*
 * Serves the HTTP endpoints under api/Servicos for outage reports, pole removal or relocation,
 * listings of requested services, other services, call recording copies, voltage levels,
 * electrical damage, meter checks, disconnection and contract closing, self reading, public
 * lighting and child records. Most actions follow the same path. A UC code in the request is
 * checked with DadosTokenHelper.Dados().UCValida, the DTO goes through TratativaStringProperties,
 * and one of five injected application services does the work. RetSucesso wraps the result with a
 * message, and any exception becomes a RetErro response. The controller keeps no state of its own
 * besides the injected services.
 */
using System;
using System.Collections.Generic;
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Swashbuckle.AspNetCore.Annotations;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.Desligamentos;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.Atendimentos {
    /// <summary>
    /// AutorizacaoTokenExterno covers every action in the class. All actions except
    /// InformarFaltaEnergiaSemUc also carry [Authorize], so that one action has only this attribute
    /// and the RecaptchaHelper call inside its body.
    /// </summary>
    [AutorizacaoTokenExterno]
    [Route("api/Servicos")]
    public class ServicosController : ControllerSeldavioBase
    {
        /// <summary>
        /// Backs most actions: listings, other services, call recording copies, electrical damage,
        /// meter checks, self reading, public lighting and child records.
        /// </summary>
        private readonly IAplicServicos _aplicServicos;
        /// <summary>
        /// Used only by the three outage actions.
        /// </summary>
        private readonly IAplicInformarFaltaEnergia _aplicInformarFaltaEnergia;
        /// <summary>
        /// Used by the pole request and the pole message data.
        /// </summary>
        private readonly IAplicRemocaoRealocacaoDePoste _aplicRemocaoRealocacao;
        /// <summary>
        /// Used only by NiveisDeTensao.
        /// </summary>
        private readonly IAplicInformarNiveisDeTensao _aplicInformarNiveisDeTensao;
        /// <summary>
        /// Used by Desligamento and EncerramentoDeContrato.
        /// </summary>
        private readonly IAplicDesligamentos _aplicDesligamentos;

        /// <summary>
        /// Receives the five application services from dependency injection. Each action only reads
        /// these fields, so the controller adds no shared state between requests.
        /// </summary>
        public ServicosController(
            IAplicInformarFaltaEnergia aplicInformarFaltaEnergia,
            IAplicServicos aplicServicos, 
            IAplicRemocaoRealocacaoDePoste aplicRemocaoRealocacao,
            IAplicInformarNiveisDeTensao aplicInformarNiveisDeTensao,
            IAplicDesligamentos aplicDesligamentos
         )
        {
            _aplicServicos = aplicServicos;
            _aplicInformarFaltaEnergia = aplicInformarFaltaEnergia;
            _aplicRemocaoRealocacao = aplicRemocaoRealocacao;
            _aplicInformarNiveisDeTensao = aplicInformarNiveisDeTensao;
            _aplicDesligamentos = aplicDesligamentos;
        }

        #region Informar Falta de Energia
        /// <summary>
        ///  Dados para Informar Falta de Energia
        /// </summary>
        [HttpGet("DadosFaltaEnergia")]        
        [Authorize]
        [SwaggerResponse(200, Type = typeof(RetDadosInformarFaltaEnergiaDTO))]
        public IActionResult DadosInformarFaltaEnergia()
        {
            // No UCValida call here because the action receives no UC code. The service is called
            // with no arguments.
            try
            {
                RetDadosInformarFaltaEnergiaDTO retorno = _aplicInformarFaltaEnergia.DadosInformarFaltaEnergia();
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                // uTratar is applied before RetErro here, as in most actions. The two outage posts
                // and the pole post pass the raw exception instead.
                return RetErro(ex.uTratar());
            }
        }        

        /// <summary>
        ///  Informar Falta de Energia
        /// </summary>
        [HttpPost("FaltaEnergia")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(int))]
        public IActionResult InformarFaltaEnergia([FromBody]InformarFaltaEnergiaDTO dto)
        {
            try
            {
                // The UC check comes first. If UCValida throws, the catch answers with RetErro,
                // and neither TratativaStringProperties nor the service runs.
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                // TratativaStringProperties runs after the check and before the service, so the
                // service receives the DTO as this call leaves it.
                dto.TratativaStringProperties<InformarFaltaEnergiaDTO>();

                // The int returned by the service becomes the payload, which matches the int
                // declared in SwaggerResponse.
                int retorno = _aplicInformarFaltaEnergia.InformarFaltaEnergia(dto);

                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                // The exception reaches RetErro as is, without uTratar.
                return RetErro(ex);
            }
        }

        /// <summary>
        ///  Informar Falta de Energia sem Código UC
        /// </summary>
        [HttpPost("FaltaEnergiaSemUc")]        
        [SwaggerResponse(200, Type = typeof(int))]
        public IActionResult InformarFaltaEnergiaSemUc([FromBody]InformarFaltaEnergiaSemUcDTO dto)
        {
            // This action has no [Authorize] and its DTO carries no UC code, so there is no
            // UCValida call. The RecaptchaHelper check on the incoming Request runs first instead,
            // and an exception from it skips the service.
            try
            {
                RecaptchaHelper.VerificaRecaptcha(Request);
                dto.TratativaStringProperties<InformarFaltaEnergiaSemUcDTO>();

                // Goes to InformarFaltaEnergiaSemUc, a separate service method from the one used
                // by the UC-bound post above.
                int retorno = _aplicInformarFaltaEnergia.InformarFaltaEnergiaSemUc(dto);

                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex);
            }
        }
        #endregion

        #region RemocaoRecolocacaoDePoste
        /// <summary>
        ///  Remover/Realocar Poste
        /// </summary>    
        [HttpPost("RemocaoRecolocacaoDePoste")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(int))]
        public IActionResult RemoverRealocarPoste([FromBody]RemocaoRecolocacaoDePoste dto)
        {
            try
            {
                // Same order as the outage post: UC check, then string handling, then the service.
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                dto.TratativaStringProperties<RemocaoRecolocacaoDePoste>();

                // The result is returned unchanged. SwaggerResponse declares it as int.
                var retorno = _aplicRemocaoRealocacao.RemoverRealocarPoste(dto);

                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                // Like the outage posts, this passes the raw exception without uTratar.
                return RetErro(ex);
            }
        }

        /// <summary>
        ///  Exibi dados das mensagem Remoção ou Realocação de Postes da Home do AV
        /// </summary>       
        [HttpGet("DadosMsgRemocaoPostesAv")]      
        [Authorize]
        [SwaggerResponse(200, Type = typeof(RetDadosMsgRemocaoPostesAvDTO))]
        public IActionResult DadosMsgRemocaoPostesAv()
        {
            try
            {
                // Takes no UC code and no input, so there is no UC check.
                var retorno = _aplicRemocaoRealocacao.DadosMsgRemocaoPostesAv();

                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
        #endregion

        #region Recuperar Servicos Solicitados Home/ServicosSolicitados

        /// <summary>
        ///  Recuperar os serviços solicitados para home do Agencia Virtual
        /// </summary>
        [HttpGet("RecuperarServicosSolicitadosHome")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(List<RetServicosDTO>))]
        public IActionResult RecuperarServicosSolicitadosHome()
        {
            try
            {
                // Takes no parameters. The service call is the whole action.
                List<RetServicosDTO> retorno = _aplicServicos.RecuperarServicosSolicitadosHome();

                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        ///  Recuperar os serviços solicitados da pagina "Serviços Solicitados"
        /// </summary>
        [HttpGet("RecuperarServicosSolicitados")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(RetServicosSolicitadosDTO))]
        public IActionResult RecuperarServicosSolicitados([FromQuery]RecuperarServicosSolicitadosDTO dto)
        {
            try
            {
                // CodigoUc is nullable, and the check runs only for a non-null positive value. For
                // example, CodigoUc = 12345 calls UCValida(12345), while null or 0 skip the check
                // and the DTO still goes to the service. The cast to long is safe once null is
                // excluded.
                if(dto.CodigoUc != null && dto.CodigoUc > 0)
                    DadosTokenHelper.Dados().UCValida((long)dto.CodigoUc);

                // The whole query DTO is passed on, including a CodigoUc that skipped the check.
                var retorno = _aplicServicos.RecuperarServicosSolicitados(dto);

                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
        #endregion

        #region Solicitar Outros Serviços

        /// <summary>
        ///  Dados para Solicitar Outros Serviços
        /// </summary>
        [HttpGet("DadosSolicitarOutrosServicos")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(RetDadosSolicitarOutrosServicosDTO))]
        public IActionResult DadosSolicitarOutrosServicos([FromQuery]long codigoUc)
        {
            try
            {
                // Unlike the nullable cases, the long query value always goes to UCValida, 0
                // included.
                DadosTokenHelper.Dados().UCValida(codigoUc);
                // Only the checked codigoUc is sent to the service.
                var retorno = _aplicServicos.DadosSolicitarOutrosServicos(codigoUc);
                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        ///  Solicitar Outros Serviços (Dentro da agencia Virtual)
        /// </summary>
        [HttpPost("SolicitarOutrosServicos")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(RetSolicitarOutrosServicosDTO))]
        public IActionResult SolicitarOutrosServicos([FromBody]SolicitarOutrosServicosDTO dto)
        {
            try
            {
                // Same optional check as RecuperarServicosSolicitados. A request with a null or
                // non-positive CodigoUc reaches the service with no UC check.
                if(dto.CodigoUc != null && dto.CodigoUc > 0)
                    DadosTokenHelper.Dados().UCValida((long)dto.CodigoUc);

                dto.TratativaStringProperties<SolicitarOutrosServicosDTO>();

                var retorno = _aplicServicos.SolicitarOutrosServicos(dto);

                // A fixed success message is sent along with the service result.
                return RetSucesso("Solicitação enviada com sucesso!", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
        #endregion

        #region Solicitar Cópia da Gravação Telefônica

        /// <summary>
        ///  Solicitar Cópia da Gravação Telefônica
        /// </summary>
        [HttpPost("SolicitarCopiaGravacaoTelefonica")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(SolicitarCopiaGravacaoTelefonicaDTO))]
        public IActionResult SolicitarCopiaGravacaoTelefonica([FromBody]SolicitarCopiaGravacaoTelefonicaDTO dto)
        {
            try
            {
                // Optional UC check again: it runs only when CodigoUc is non-null and positive.
                if (dto.CodigoUc != null && dto.CodigoUc > 0)
                    DadosTokenHelper.Dados().UCValida((long)dto.CodigoUc);

                // The string handling runs after the optional check, whether or not the check ran.
                dto.TratativaStringProperties<SolicitarCopiaGravacaoTelefonicaDTO>();
                RetSolicitarCopiaGravacaoTelefonica retorno = _aplicServicos.SolicitarCopiaGravacaoTelefonica(dto);
                return RetSucesso("Solicitação enviada com sucesso!", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
        #endregion

        #region Informar Niveis de tensão
        /// <summary>
        ///  Informar Niveis de tensão
        /// </summary>
        [HttpPost("NiveisDeTensao")]
        [Authorize]
        public IActionResult NiveisDeTensao([FromBody] InformarNiveisDeTensaoDTO dto)
        {
            try
            {
                // This DTO's CodigoUc is passed straight to UCValida with no null test, so every
                // request is checked.
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                // Called without an explicit type argument, unlike the other actions.
                dto.TratativaStringProperties();
                // This action has no SwaggerResponse, so the result type is not declared for the
                // API description.
                var retorno = _aplicInformarNiveisDeTensao.InformarNiveisDeTensao(dto);
                return RetSucesso("Solicitação enviada com sucesso!", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
        #endregion

        #region Danos Eletricos/SalvarDanosEletricos

        /// <summary>
        ///  Dados para salvar Danos Elétricos
        /// </summary>
        [HttpGet("DadosSalvarDanosEletricos")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(RetDadosSalvarDanosEletricosDTO))]
        public IActionResult DadosDanosEletricos([FromQuery]long codigoUc)
        {
            try
            {
                // The query codigoUc is always checked, 0 included, before the data is loaded.
                DadosTokenHelper.Dados().UCValida(codigoUc);
                // The same codigoUc that passed the check is handed to the service.
                var retorno = _aplicServicos.DadosSalvarDanosEletricos(codigoUc);

                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        /// Salvar Danos Elétricos
        /// </summary>  
        [HttpPost("SalvarDanosEletricos")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(RetSalvarDanosEletricosDTO))]
        public IActionResult SalvarDanosEletricos([FromBody]SalvarDanosEletricosDTO dto)
        {
            try
            {
                // Required UC check on the body DTO before any processing.
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                dto.TratativaStringProperties<SalvarDanosEletricosDTO>();

                var retorno = _aplicServicos.SalvarDanosEletricos(dto);

                // The message contains a <br/> tag, so it appears as literal text unless the
                // client renders it as HTML.
                return RetSucesso("Solicitação de danos elétricos enviada com sucesso! <br/>Aguarde a aprovação da empresa.", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
        #endregion

        #region Aferir Medidor/SalvarAfericaoDeMedidor

        /// <summary>
        ///  Dados para salvar Aferição de Medidor
        /// </summary>
        [HttpGet("DadosSalvarAfericaoDeMedidor")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(RetDadosSalvarAfericaoDeMedidorDTO))]
        public IActionResult DadosSalvarAfericaoDeMedidor([FromQuery]long codigoUc)
        {
            try
            {
                // The query codigoUc is always checked before the meter data is loaded.
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var retorno = _aplicServicos.DadosSalvarAfericaoDeMedidor(codigoUc);

                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        /// Salvar Aferição de Medidor
        /// </summary> 
        [HttpPost("SalvarAfericaoDeMedidor")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(RetSalvarAfericaoDeMedidorDTO))]
        public IActionResult SalvarAfericaoDeMedidor([FromBody]SalvarAfericaoDeMedidorDTO dto)
        {
            try
            {
                // Same order as the other save actions: UC check, string handling, then the
                // service.
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                dto.TratativaStringProperties<SalvarAfericaoDeMedidorDTO>();

                var retorno = _aplicServicos.SalvarAfericaoDeMedidor(dto);

                return RetSucesso("Solicitação enviada com sucesso!", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
        #endregion

        #region Desligamento - Corte
        /// <summary>
        ///  Inserir Atendimento email Desligamento
        /// </summary>
        [HttpPost("Desligamento")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(Atendimento))]
        public IActionResult Desligamento([FromForm]InserirDesligamentoDTO dto)
        {
            try
            {
                // [FromForm] binds this DTO from form fields rather than a JSON body, so callers
                // must post form data. The UC check still comes first.
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                dto.TratativaStringProperties<InserirDesligamentoDTO>();

                // Desligar on the disconnection service does the work. SwaggerResponse declares
                // the result as Atendimento.
                var retorno = _aplicDesligamentos.Desligar(dto);

                return RetSucesso("Solicitação enviada com sucesso!", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        ///  Inserir Atendimento email Encerramento de contrato
        /// </summary>
        [HttpPost("EncerramentoDeContrato")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(Atendimento))]
        public IActionResult EncerramentoDeContrato([FromForm]InserirEncerramentoDeContratoDTO dto)
        {
            try
            {
                // Also form-bound. The UC check runs before TratativaStringProperties, as in
                // Desligamento.
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                dto.TratativaStringProperties<InserirEncerramentoDeContratoDTO>();

                // Contract closing goes through the same disconnection service as Desligamento,
                // but through its own method.
                var retorno = _aplicDesligamentos.EncerramentoDeContrato(dto);

                return RetSucesso("Solicitação enviada com sucesso!", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
        #endregion

        #region Salvar Auto Leitura

        /// <summary>
        ///  Dados para salvar Auto Leitura
        /// </summary>
        [HttpGet("DadosSalvarAutoLeitura")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(RetDadosSalvarAutoLeituraDTO))]
        public IActionResult DadosSalvarAutoLeitura([FromQuery]long codigoUc)
        {
            try
            {
                // The query codigoUc is always checked before the self-reading data is loaded.
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var retorno = _aplicServicos.DadosSalvarAutoLeitura(codigoUc);

                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        ///  Salvar Auto Leitura
        /// </summary>
        [HttpPost("SalvarAutoLeitura")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(RetSalvarAutoLeituraDTO))]
        public IActionResult SalvarAutoLeitura([FromForm]SalvarAutoLeituraDTO dto)
        {
            try
            {
                // Form-bound like the disconnection actions. The UC check runs before any
                // processing.
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                dto.TratativaStringProperties<SalvarAutoLeituraDTO>();

                // The service result is returned with a message specific to self reading instead
                // of the common request message.
                var retorno = _aplicServicos.SalvarAutoLeitura(dto);

                return RetSucesso("Leitura informada com sucesso!", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
        #endregion

        #region Salvar Iluminacao Publica
        /// <summary>
        ///  Dados para salvar Iluminação Publica
        /// </summary>
        [HttpGet("DadosSalvarIluminacaoPublica")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(RetDadosSalvarIluminacaoPublicaDTO))]
        public IActionResult DadosSalvarIluminacaoPublica([FromQuery]long codigoUc)
        {
            try
            {
                // The query codigoUc is always checked before the public lighting data is loaded.
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var retorno = _aplicServicos.DadosSalvarIluminacaoPublica(codigoUc);

                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        /// <summary>
        /// Salvar Iluminacao Publica
        /// </summary>  
        [HttpPost("SalvarIluminacaoPublica")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(RetSalvarIluminacaoPublicaDTO))]
        public IActionResult SalvarIluminacaoPublica([FromBody]SalvarIluminacaoPublicaDTO dto)
        {
            try
            {
                // Unlike the data action above, this save treats CodigoUc as optional. A null or
                // non-positive value skips the check, and the request still reaches the service.
                if (dto.CodigoUc != null && dto.CodigoUc > 0)
                    DadosTokenHelper.Dados().UCValida((long)dto.CodigoUc);

                dto.TratativaStringProperties<SalvarIluminacaoPublicaDTO>();

                // The result type matches the one declared in SwaggerResponse.
                RetSalvarIluminacaoPublicaDTO retorno = _aplicServicos.SalvarIluminacaoPublica(dto);

                return RetSucesso("Solicitação enviada com sucesso!", retorno);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
        #endregion

        #region Atendimento Filho
        /// <summary>
        ///  Recuperar os atendimentos filho
        /// </summary>
        [HttpGet("RecuperarAtendimentosFilho/{codigoUc}/{atendimentoPai}")]
        [Authorize]
        [SwaggerResponse(200, Type = typeof(RetServicosSolicitadosDTO))]
        public IActionResult RecuperarAtendimentosFilho([FromRoute]long codigoUc, int atendimentoPai)
        {
            try
            {
                // codigoUc comes from the route and is used only for this check. atendimentoPai is
                // bound from the route template by its name. For example,
                // RecuperarAtendimentosFilho/0/77 skips UCValida and fetches the child records of
                // 77.
                if(codigoUc > 0)
                    DadosTokenHelper.Dados().UCValida(codigoUc);

                // Only atendimentoPai reaches the service. The UC code does not filter the result
                // here.
                var retorno = _aplicServicos.RecuperarAtendimentosFilho(atendimentoPai);

                return RetSucesso("", retorno);
            }
            catch (Exception ex)
            {
                // Exceptions from the check or the service both end here and go through uTratar.
                return RetErro(ex.uTratar());
            }
        }
        #endregion
    }
}
