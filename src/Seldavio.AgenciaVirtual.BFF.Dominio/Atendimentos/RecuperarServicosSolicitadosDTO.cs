namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RecuperarServicosSolicitadosDTO
    {
        public long? CodigoUc { get; set; }
    }
}
