/*
 * Accepts a POST with an InserirSolicitacaoFornecimentoDTO and hands it to
 * IAplicSolicitacaoDeFornecimento.Inserir. When Inserir returns, the action answers with a fixed
 * confirmation text, and on any exception it returns RetErro of uTratar(). No unit-code check from
 * the token data is made before the insert.
 */
using Api.Infra.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/SolicitacaoDeFornecimento")]
    public class SolicitacaoDeFornecimentoController : ControllerSeldavioBase
    {
        private readonly IAplicSolicitacaoDeFornecimento _aplicSolicitacaoDeFornecimento;
        public SolicitacaoDeFornecimentoController(IAplicSolicitacaoDeFornecimento aplicSolicitacaoDeFornecimento)
        {
            _aplicSolicitacaoDeFornecimento = aplicSolicitacaoDeFornecimento;
        }
        
        [HttpPost]
        public IActionResult InserirSolicitacaoDeFornecimento([FromBody]InserirSolicitacaoFornecimentoDTO dto)
        {
            try
            {
                _aplicSolicitacaoDeFornecimento.Inserir(dto);
                // The confirmation string is sent as the result data rather than as the message
                // argument, and nothing from Inserir is returned.
                return RetSucesso("", "Solicitação enviada com sucesso!");
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
    }
}
