/*
 * Input holding only the Uc code that is passed to GerarReligacao.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot
{
    public class GerarReligacaoChatBotDTO
    {
        public long CodigoUc { get; set; }
    }
}
