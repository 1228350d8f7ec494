/*
 * Pairs an e-mail with a token string, the same shape as TokenVerificacaoDTO.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio
{
    public class TokenEVerificacaoDTO
    {
        public string Email { get; set; }
        public string Token { get; set; }
    }
}
