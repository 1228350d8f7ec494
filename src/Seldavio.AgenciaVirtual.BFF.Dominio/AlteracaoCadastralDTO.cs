/*
 * Holds only the new e-mail for a registration change request.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio
{
    public class AlteracaoCadastralDTO
    {
        public string NovoEmail { get; set; }
    }
}
