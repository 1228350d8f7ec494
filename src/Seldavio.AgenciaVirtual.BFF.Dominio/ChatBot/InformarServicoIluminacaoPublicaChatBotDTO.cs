/*
 * Input with a required Uc code and free-text contact and observation.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot
{
    public class InformarServicoIluminacaoPublicaChatBotDTO
    {
        public long CodigoUc { get; set; }
        public string Telefone { get; set; }
        public string Observacao { get; set; }
    }
}
