namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class SolicitarOutrosServicosDTO
    {
        public long? CodigoUc { get; set; }
    }
}
