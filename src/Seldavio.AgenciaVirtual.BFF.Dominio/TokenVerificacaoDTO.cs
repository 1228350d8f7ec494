/*
 * Pairs an e-mail with a token string; its fields match TokenEVerificacaoDTO.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio
{
    public class TokenVerificacaoDTO
    {
        public string Email { get; set; }
        public string Token { get; set; }
    }
}
