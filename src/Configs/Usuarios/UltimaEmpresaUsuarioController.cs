/*
 * Serves one authorized POST endpoint that answers with a fixed set of company and address
 * identifiers, all set to 1, through RetSucesso with an empty message. Any exception goes through
 * ExtensaoException.uTratar and comes back via RetErro.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using System;
using Seldavio.NetCore.Api.Base;
using Seldavio.NetCore.Infra.Base;

namespace Seldavio.AgenciaVirtual.BFF.Api.Controllers.Configs.Usuarios
{
    [Authorize]
    [Route("api/UsuariosUltimaEmpresa")]
    public class UsuariosUltimaEmpresaController : ControllerSeldavioBase
    {
        private readonly IConfiguration _configuracao;
        public UsuariosUltimaEmpresaController(
            IConfiguration configuracao
        )
        {
            _configuracao = configuracao;
        }

        [Route("RecuperarUltimaEmpresaUsuario")]
        [HttpPost]
        public IActionResult RecuperarUltimaEmpresaUsuario()
        {
            try
            {
                // The property names of this anonymous object become the field names of the
                // response body, so renaming one changes what callers receive.
                var ultimaEmpresa = new { idICadEmpresa = 1, idICadEmpresaRecolhimento = 1, idIEstEnderecoCorrespond = 1, idIEstEnderecoCobranca = 1};

                return RetSucesso("", ultimaEmpresa);
            }
            catch (Exception erro)
            {
                return RetErro(ExtensaoException.uTratar(erro));
            }
        }
    }

    public class UltimaEmpresaUsuarioDTO
    {
        public string Url { get; set; }
    }
}
