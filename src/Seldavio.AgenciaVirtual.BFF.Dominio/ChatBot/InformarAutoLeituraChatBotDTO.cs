namespace Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot
{
    public class InformarAutoLeituraChatBotDTO
    {
        public long CodigoUc { get; set; }
    }
}
