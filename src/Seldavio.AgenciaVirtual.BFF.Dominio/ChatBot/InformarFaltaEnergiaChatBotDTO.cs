namespace Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot
{
    public class InformarFaltaEnergiaChatBotDTO
    {
        public long CodigoUc { get; set; }
    }
}
