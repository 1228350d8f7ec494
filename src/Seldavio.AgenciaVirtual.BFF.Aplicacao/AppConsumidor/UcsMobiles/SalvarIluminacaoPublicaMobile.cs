namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.UcsMobiles
{
    public class SalvarIluminacaoPublicaMobile
    {
        public long? CodigoUc { get; set; }
    }
}
