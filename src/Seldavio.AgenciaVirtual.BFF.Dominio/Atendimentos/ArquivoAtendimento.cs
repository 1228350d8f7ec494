/*
 * A file attached to a service call, holding its name, content type and raw bytes. It is linked to
 * the call through AtendimentoId and the Atendimento property.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class ArquivoAtendimento
    {
        public int Id { get; set; }
        public int AtendimentoId { get; set; }
        public Atendimento Atendimento { get; set; }
        public string Nome { get; set; }
        public string TipoConteudo { get; set; }
        public byte[] Conteudo { get; set; }
    }
}
