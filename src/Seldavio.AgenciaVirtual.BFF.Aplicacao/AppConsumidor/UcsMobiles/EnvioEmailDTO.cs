namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.UcsMobiles
{
    public class EnvioEmailDTO
    {
        public long CodigoUc { get; set; }
    }
}
