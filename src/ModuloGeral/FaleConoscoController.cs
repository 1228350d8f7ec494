/*
 * Accepts four kinds of contact messages (question, complaint, suggestion and praise), each posted
 * as a body and forwarded to its own IAplicFaleConosco method. Each action answers with a fixed
 * success text. The class-level attributes require the external token and [Authorize] for all of
 * them.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos.FaleConosco;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/FaleConosco")]
    public class FaleConoscoController : ControllerSeldavioBase
    {
        private readonly IAplicFaleConosco _aplicFaleConosco;

        public FaleConoscoController(IAplicFaleConosco aplicFaleConosco)
        {
            _aplicFaleConosco = aplicFaleConosco;
        }

        [HttpPost("Duvida")]
        public IActionResult CriarDuvida([FromBody] CriarDuvidaDTO dto)
        {
            try
            {
                _aplicFaleConosco.CriarDuvida(dto);
                return RetSucesso("Dúvida enviada com sucesso!");
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpPost("Reclamacao")]
        public IActionResult CriarReclamacao([FromBody] CriarReclamacaoDTO dto)
        {
            try
            {
                // Only the complaint carries a unit code, so it is the only action here that calls
                // UCValida before saving. A null body makes dto.CodigoUc throw inside the try, and
                // that ends as an error response.
                DadosTokenHelper.Dados().UCValida(dto.CodigoUc);
                _aplicFaleConosco.CriarReclamacao(dto);
                return RetSucesso("Reclamação enviada com sucesso!");
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpPost("Sugestao")]
        public IActionResult CriarSugestao([FromBody] CriarSugestaoDTO dto)
        {
            try
            {
                // The suggestion is forwarded without any unit check, like the question and praise
                // actions.
                _aplicFaleConosco.CriarSugestao(dto);
                return RetSucesso("Sugestão enviada com sucesso!");
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }

        [HttpPost("Elogio")]
        public IActionResult CriarElogio([FromBody] CriarElogioDTO dto)
        {
            try
            {
                _aplicFaleConosco.CriarElogio(dto);
                return RetSucesso("Elogio enviado com sucesso!");
            }
            catch (Exception ex)
            {
                // Errors from any of the four actions reach the client through uTratar and
                // RetErro.
                return RetErro(ex.uTratar());
            }
        }
    }
}
