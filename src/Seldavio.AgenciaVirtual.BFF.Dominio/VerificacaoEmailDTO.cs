/*
 * Holds one string, EmailInscricao, as the verification request input.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio
{
    public class VerificacaoEmailDTO
    {
        public string EmailInscricao { get; set; }
    }
}
