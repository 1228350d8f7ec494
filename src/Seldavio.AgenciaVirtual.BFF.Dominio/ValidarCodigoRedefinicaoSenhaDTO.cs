/*
 * Carries an e-mail and the code to check in the password-reset flow.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio
{
    public class ValidarCodigoRedefinicaoSenhaDTO
    {
        public string Email { get; set; }
        public string Codigo { get; set; }
    }
}
