/*
 * Pairs a UC code with a telephone string for a contact change request.
 */
namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.UcsMobiles
{
    public class TrocarFoneDTO
    {
        public long CodigoUc { get; set; }
        public string Telefone { get; set; }
    }
}
