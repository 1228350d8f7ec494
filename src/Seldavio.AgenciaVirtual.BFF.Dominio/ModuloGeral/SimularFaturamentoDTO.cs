namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class SimularFaturamentoDTO
    {
        public long CodigoUc { get; set; }
    }
}
