/*
 * Builds a signed JWT whose claims carry the identity that DadosTokenHelper later reads back. The
 * inscricao claim is always written, id and email only with a user id, codigoConsumidor when it
 * has a value, and one uc claim per code. Issuer, audience, lifetime in minutes and the
 * HMAC-SHA256 key all come from the Jwt configuration section. The returned TokenDTO pairs the
 * token with its UTC expiry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Text;
using Microsoft.Extensions.Configuration;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;
using Seldavio.AgenciaVirtual.BFF.Dominio;

namespace Seldavio.AgenciaVirtual.BFF.Infra
{
    public class GeradorToken
    {
        private readonly IConfiguration _configuracao;

        public GeradorToken(IConfiguration configuracao)
        {
            _configuracao = configuracao;
        }

        public TokenDTO Gerar(Guid? idUsuario, string email, string inscricao, int? codigoConsumidor, IEnumerable<long> ucs)
        {
            // A null inscricao becomes an empty claim value, so this claim is present in every
            // token.
            var claims = new List<Claim> { new Claim("inscricao", inscricao ?? "") };

            // Email is tied to the user id: with no id, no email claim is written even when an
            // email is passed.
            if (idUsuario.HasValue)
            {
                claims.Add(new Claim("id", idUsuario.Value.ToString()));
                claims.Add(new Claim("email", email ?? ""));
            }

            if (codigoConsumidor.HasValue)
            {
                claims.Add(new Claim("codigoConsumidor", codigoConsumidor.Value.ToString()));
            }

            // Duplicate codes give duplicate uc claims, an empty sequence gives none, and a null
            // sequence throws ArgumentNullException.
            claims.AddRange(ucs.Select(uc => new Claim("uc", uc.ToString())));

            // For example, a Jwt:MinutosValidade of 60 at 12:00 UTC gives an expiry of 13:00 UTC;
            // a missing or non-numeric value throws here.
            var expiracao = DateTime.UtcNow.AddMinutes(int.Parse(_configuracao["Jwt:MinutosValidade"]));
            // Whatever validates these tokens must use the same UTF-8 bytes of Jwt:Chave, because
            // HMAC signing and checking share one key.
            var chave = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(_configuracao["Jwt:Chave"]));

            var token = new JsonWebTokenHandler().CreateToken(new SecurityTokenDescriptor
            {
                Subject = new ClaimsIdentity(claims),
                Issuer = _configuracao["Jwt:Emissor"],
                Audience = _configuracao["Jwt:Audiencia"],
                Expires = expiracao,
                SigningCredentials = new SigningCredentials(chave, SecurityAlgorithms.HmacSha256)
            });

            return new TokenDTO { Token = token, Expiracao = expiracao };
        }
    }
}
