namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class SalvarAfericaoDeMedidorDTO
    {
        public long CodigoUc { get; set; }
    }
}
