/*
 * Wraps the Uc code that is passed to IAplicAtendChatBot.RecuperarLinkPagtoFlexpag.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot
{
    public class RecuperarLinkPagtoFlexpagChatBotDTO
    {
        public long CodigoUc { get; set; }
    }
}
