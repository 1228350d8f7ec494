/*
 * Rebuilds the caller's identity from the claims of the current request's user. Dados reads the
 * id, email, inscricao and codigoConsumidor claims and every uc claim, the names GeradorToken
 * writes, into a DadosToken. Configurar must run before the first call to Dados, since the
 * accessor is kept in a static field that all requests share. DadosToken.UCValida then lets
 * callers reject any Uc code the token does not list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;

namespace Seldavio.AgenciaVirtual.BFF.Infra
{
    public class DadosToken
    {
        public Guid? IdUsuario { get; set; }
        public string Email { get; set; }
        public string Inscricao { get; set; }
        public int? CodigoConsumidor { get; set; }
        public List<long> Ucs { get; set; }

        public void UCValida(long codigoUc)
        {
            // Dados always fills Ucs, possibly with an empty list, so a token without uc claims
            // rejects every code.
            if (!Ucs.Contains(codigoUc))
            {
                throw new Exception("UC não pertence ao usuário.");
            }
        }
    }

    public static class DadosTokenHelper
    {
        /// <summary>
        /// Set only by Configurar; calling Dados before it leaves this null and throws
        /// NullReferenceException.
        /// </summary>
        private static IHttpContextAccessor _acessor;

        public static void Configurar(IHttpContextAccessor acessor)
        {
            _acessor = acessor;
        }

        public static DadosToken Dados()
        {
            var usuario = _acessor.HttpContext.User;
            var id = usuario.FindFirst("id")?.Value;
            var codigoConsumidor = usuario.FindFirst("codigoConsumidor")?.Value;

            // A missing id or codigoConsumidor claim gives null, but a present value that fails
            // Guid.Parse or int.Parse throws FormatException, and so does any uc claim that is not
            // a long. Tokens from GeradorToken always carry inscricao, empty when none was given,
            // so Inscricao is then empty rather than null.
            return new DadosToken
            {
                IdUsuario = id == null ? null : Guid.Parse(id),
                Email = usuario.FindFirst("email")?.Value,
                Inscricao = usuario.FindFirst("inscricao")?.Value,
                CodigoConsumidor = codigoConsumidor == null ? null : int.Parse(codigoConsumidor),
                Ucs = usuario.FindAll("uc").Select(c => long.Parse(c.Value)).ToList()
            };
        }
    }
}
