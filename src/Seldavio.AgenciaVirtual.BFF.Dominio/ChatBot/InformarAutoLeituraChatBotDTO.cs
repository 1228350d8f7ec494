/*
 * Input pairing a Uc code with a decimal reading, without the photo that SalvarAutoLeituraDTO
 * carries.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot
{
    public class InformarAutoLeituraChatBotDTO
    {
        public long CodigoUc { get; set; }
        public decimal Leitura { get; set; }
    }
}
