namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class SolicitarCopiaGravacaoTelefonicaDTO
    {
        public long? CodigoUc { get; set; }
    }
}
