/*
 * Pairs a UC code with an e-mail address string for a contact change request.
 */
namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.UcsMobiles
{
    public class TrocarEmailDTO
    {
        public long CodigoUc { get; set; }
        public string Email { get; set; }
    }
}
