namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class SalvarDanosEletricosDTO
    {
        public long CodigoUc { get; set; }
    }
}
