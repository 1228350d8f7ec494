/*
 * A signed token string with its UTC expiry, as built by GeradorToken.
 */
using System;

namespace Seldavio.AgenciaVirtual.BFF.Dominio
{
    public class TokenDTO
    {
        public string Token { get; set; }
        public DateTime Expiracao { get; set; }
    }
}
