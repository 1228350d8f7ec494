namespace Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot
{
    public class InformarServicoIluminacaoPublicaChatBotDTO
    {
        public long CodigoUc { get; set; }
    }
}
