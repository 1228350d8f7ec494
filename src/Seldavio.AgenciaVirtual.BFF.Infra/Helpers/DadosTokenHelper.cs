using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;

namespace Seldavio.AgenciaVirtual.BFF.Infra
{
    public class DadosToken
    {
        public List<long> Ucs { get; set; }

        public void UCValida(long codigoUc)
        {
            if (!Ucs.Contains(codigoUc))
            {
                throw new Exception("UC não pertence ao usuário.");
            }
        }
    }

    public static class DadosTokenHelper
    {
        private static IHttpContextAccessor _acessor;

        public static void Configurar(IHttpContextAccessor acessor)
        {
            _acessor = acessor;
        }

        public static DadosToken Dados()
        {
            var usuario = _acessor.HttpContext.User;

            return new DadosToken
            {
                Ucs = usuario.FindAll("uc").Select(c => long.Parse(c.Value)).ToList()
            };
        }
    }
}
