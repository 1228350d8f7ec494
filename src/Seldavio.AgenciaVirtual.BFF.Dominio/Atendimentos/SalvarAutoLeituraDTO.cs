namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class SalvarAutoLeituraDTO
    {
        public long CodigoUc { get; set; }
    }
}
