/*
 * The base of the contact-us requests, holding a phone number and a free-text message.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class CriarFaleConoscoDTO
    {
        public string Telefone { get; set; }
        public string Mensagem { get; set; }
    }
}
