using System;
using System.Linq;
using Microsoft.Extensions.Configuration;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.AuthApp
{
    public class AplicAuthApp : IAplicAuthApp
    {
        private readonly AgenciaVirtualContexto _contexto;
        private readonly IConfiguration _configuracao;

        public AplicAuthApp(AgenciaVirtualContexto contexto, IConfiguration configuracao)
        {
            _contexto = contexto;
            _configuracao = configuracao;
        }

        public RetDadosLoginUcMobileDTO RecuperarDadosLoginUcMobile()
        {
            var usuario = _contexto.Usuario.Find(DadosTokenHelper.Dados().IdUsuario) ?? throw new Exception("Usuário não encontrado.");

            return new RetDadosLoginUcMobileDTO
            {
                IdUsuario = usuario.Id,
                Nome = usuario.Nome,
                Email = usuario.Email,
                Inscricao = usuario.Inscricao,
                Ucs = _contexto.UcsDaInscricao(usuario.Inscricao)
            };
        }

        public string TokenExternoMobile(Guid guid)
        {
            var token = _configuracao.GetSection("TokensExternos").GetChildren().FirstOrDefault(t => Guid.TryParse(t["Guid"], out var g) && g == guid);

            return token?["Token"] ?? throw new Exception("Token externo não encontrado para o guid informado.");
        }
    }
}
