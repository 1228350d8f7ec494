/*
 * Receives the mobile app's contact-us submissions (praise, suggestions, complaints and questions)
 * as JSON bodies. Each DTO goes to the matching method of one injected service, and the reply is a
 * fixed confirmation message on success. A fifth action, a GET, loads the UC data the contact form
 * needs after checking the route code against the token. The four POSTs hand the raw exception to
 * RetErro, while the GET first runs it through uTratar.
 */
using System;
using ApiSeldavio.AgenciaVirtual.BFF.Api.Controller.AppConsumidor;
using Microsoft.AspNetCore.Mvc;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.AgenciaVirtual.BFF.Infra.Filtro;
using Seldavio.NetCore.Api.Base;
using Seldavio.AgenciaVirtual.BFF.Api.Utilities;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.FaleConoscoMobile;
using Seldavio.NetCore.Infra.Base;
using Microsoft.AspNetCore.Authorization;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.DesligamentosProgramados;
using Seldavio.AgenciaVirtual.BFF.Api.Controllers.App;
using Api.Infra.Auth;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.AppConsumidor
{
    [AutorizacaoTokenExterno]
    [Authorize]
    [Route("api/FaleConoscoBff")]
    public class FaleConoscoBffController : ControllerSeldavioBase
    {
        private readonly IAplicFaleConoscoMobile _aplicFaleConoscoMobile;

        public FaleConoscoBffController(IAplicFaleConoscoMobile aplicFaleConoscoMobile)
        {
            _aplicFaleConoscoMobile = aplicFaleConoscoMobile;
        }

        /// <summary>
        /// The confirmation message is built only after the service call returns without throwing,
        /// so a failed submission never reports success; no data goes back with it.
        /// </summary>
        [HttpPost("Elogio")]
        public IActionResult CriarElogioBff([FromBody] CriarElogioDTO dto)
        {
            try
            {
                _aplicFaleConoscoMobile.CriarElogioBff(dto);
                return RetSucesso("Elogio enviado com sucesso!");
            }
            catch (System.Exception ex)
            {
                // Here RetErro receives the exception object itself, a different call from the
                // uTratar path used by the GET below.
                return RetErro(ex);
            }
        }

        [HttpPost("Sugestao")]
        public IActionResult CriarSugestaoBff([FromBody] CriarSugestaoDTO dto)
        {
            try
            {
                _aplicFaleConoscoMobile.CriarSugestaoBff(dto);
                return RetSucesso("Sugestão enviada com sucesso!");
            }
            catch (System.Exception ex)
            {
                return RetErro(ex);
            }
           
        }


        [HttpPost("Reclamacao")]
        public IActionResult CriarReclamacaoBff([FromBody] CriarReclamacaoDTO dto)
        {
            try 
            {
                _aplicFaleConoscoMobile.CriarReclamacaoBff(dto);
                return RetSucesso("Reclamação enviada com sucesso!");
            }
            catch (System.Exception ex)
            {
                return RetErro(ex);
            }
        }

        [HttpPost("Duvida")]
        public IActionResult CriarDuvidaBff([FromBody] CriarDuvidaDTO dto)
        {
            try 
            {
                _aplicFaleConoscoMobile.CriarDuvidaBff(dto);
                return RetSucesso("Dúvida enviada com sucesso!");
            }
            catch (System.Exception ex)
            {
                return RetErro(ex);
            }
            
        }



        [HttpGet("BuscarDadosUcFaleConosco/{codigoUc}")]
        public IActionResult BuscarDadosUcFaleConosco([FromRoute] long codigoUc)
        {
            try
            {
                // The UC code from the route is checked against the token data before any UC data
                // is fetched.
                DadosTokenHelper.Dados().UCValida(codigoUc);
                var result = _aplicFaleConoscoMobile.BuscarDadosUcFaleConosco(codigoUc);

                return RetSucesso("", result);
            }
            catch (Exception e)
            {
                return RetErro(ExtensaoException.uTratar(e));
            }
        }
    }
}
