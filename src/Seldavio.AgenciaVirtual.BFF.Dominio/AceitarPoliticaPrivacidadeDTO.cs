/*
 * Carries the registration e-mail of the user accepting the privacy policy.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio
{
    public class AceitarPoliticaPrivacidadeDTO
    {
        public string EmailInscricao { get; set; }
    }
}
