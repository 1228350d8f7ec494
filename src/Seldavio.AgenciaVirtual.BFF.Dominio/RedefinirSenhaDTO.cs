/*
 * Password reset input: e-mail, reset token and the new password.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio
{
    public class RedefinirSenhaDTO
    {
        public string Email { get; set; }
        public string Token { get; set; }
        public string NovaSenha { get; set; }
    }
}
