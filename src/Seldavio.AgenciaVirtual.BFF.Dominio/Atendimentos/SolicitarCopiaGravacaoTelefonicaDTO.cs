/*
 * Input with an optional Uc code, a required int ProtocoloLigacao, an email and free text.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class SolicitarCopiaGravacaoTelefonicaDTO
    {
        public long? CodigoUc { get; set; }
        public int ProtocoloLigacao { get; set; }
        public string Email { get; set; }
        public string Observacao { get; set; }
    }
}
