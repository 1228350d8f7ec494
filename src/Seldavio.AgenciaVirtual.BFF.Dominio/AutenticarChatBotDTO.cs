/*
 * Credentials that pair an Inscricao string with a Uc code.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio
{
    public class AutenticarChatBotDTO
    {
        public string Inscricao { get; set; }
        public long CodigoUc { get; set; }
    }
}
