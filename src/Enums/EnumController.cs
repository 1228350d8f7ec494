/*
 * Lists the enums from the Dominio assembly's Enums namespace, either all at once or one by name.
 * Both actions call RecuperarBase, which builds the full list again on every request.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Linq;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Api.Base.Enum;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.Enums
{
    [Authorize]
    [Route("api/Enum")]
    public class EnumController : ControllerSeldavioBase
    {
        public static List<RetornoEnumDTO> RecuperarBase()
        {
            return EnumHelper.RecuperarTodos("Seldavio.AgenciaVirtual.BFF.Dominio", "", new[] { "Seldavio.AgenciaVirtual.BFF.Dominio.Enums" });
        }

        [HttpGet]
        [Route("RecuperarTodos")]
        public List<RetornoEnumDTO> RecuperarTodos()
        {
            try
            {
                return RecuperarBase();
            }
            catch (Exception erro)
            {
                // This action returns the list type rather than IActionResult, so errors are
                // rethrown with the uTratar text instead of going through RetErro.
                throw new Exception(ExtensaoException.uTratar(erro));
            }
        }

        [HttpGet]
        [Route("RecuperarEnum")]
        public IActionResult RecuperarEnum(string nome)
        {
            try
            {
                // The match is an exact, case-sensitive comparison on Nome, so a missing nome
                // never matches and falls to the not-found error.
                var retorno = RecuperarBase().FirstOrDefault(x => x.Nome.ToString() == nome);

                if (retorno == null)
                {
                    return RetErro($"Enum ou classe com nome {nome} não foi encontrado.");
                }

                return RetSucesso("", retorno.Itens.OrderBy(p => p.Text));
            }
            catch (Exception erro)
            {
                return RetErro(erro);
            }
        }
    }
}
