// Stand-in for the maker's framework package (Seldavio.NetCore): the base controller and its answer shape.
using System;
using Microsoft.AspNetCore.Mvc;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.NetCore.Api.Base
{
    public abstract class ControllerSeldavioBase : ControllerBase
    {
        [NonAction]
        public IActionResult RetSucesso(string mensagem, object dados = null)
        {
            return Ok(new { sucesso = true, mensagem, dados });
        }

        [NonAction]
        public IActionResult RetErro(string mensagem, object dados = null)
        {
            return BadRequest(new { sucesso = false, mensagem, dados });
        }

        [NonAction]
        public IActionResult RetErro(Exception erro)
        {
            return RetErro(erro.uTratar());
        }
    }
}
