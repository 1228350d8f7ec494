/*
 * Holds a UC code, a decimal meter reading and a photo as raw bytes for a self-reading request.
 */
namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.UcsMobiles
{
    public class SalvarAutoLeituraMobileDTO
    {
        public long CodigoUc { get; set; }
        public decimal Leitura { get; set; }
        public byte[] Foto { get; set; }
    }
}
