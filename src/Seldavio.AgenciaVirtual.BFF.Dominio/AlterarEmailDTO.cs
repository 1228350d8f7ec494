/*
 * Carries the current e-mail, the new e-mail and a Codigo for an e-mail change.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio
{
    public class AlterarEmailDTO
    {
        public string Email { get; set; }
        public string NovoEmail { get; set; }
        public string Codigo { get; set; }
    }
}
