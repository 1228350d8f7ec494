/*
 * Reports the build version as text, and the class has no authorization attributes of its own.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using Seldavio.AgenciaVirtual.BFF.Infra;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.ModuloGeral
{
    [Route("api/VersaoSistema")]
    public class VersaoSistemaController : ControllerSeldavioBase
    {
        [HttpGet("RecuperarVersaoSistema")]
        public IActionResult RecuperarVersaoSistema()
        {
            try
            {
                // Joins four VersaoSistema constants, so with application 1, release 2, build 3
                // and database 4 the text is "Versão Sistema: 1.2.3/4".
                string textoVersao = $"Versão Sistema: {VersaoSistema.VERSAO_APLICACAO}.{VersaoSistema.VERSAO_RELEASE}.{VersaoSistema.VERSAO_BUILD}/{VersaoSistema.VERSAO_BANCO}";

                return RetSucesso("", textoVersao);
            }
            catch (Exception ex)
            {
                return RetErro(ex.uTratar());
            }
        }
    }
}
