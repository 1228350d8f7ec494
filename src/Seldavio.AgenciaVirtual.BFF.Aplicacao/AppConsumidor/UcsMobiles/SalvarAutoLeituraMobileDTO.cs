namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.UcsMobiles
{
    public class SalvarAutoLeituraMobileDTO
    {
        public long CodigoUc { get; set; }
    }
}
