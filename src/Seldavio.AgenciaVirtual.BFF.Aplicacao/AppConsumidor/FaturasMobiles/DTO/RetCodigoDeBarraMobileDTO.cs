namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.FaturasMobiles.DTO
{
    public class RetCodigoDeBarraMobileDTO
    {
    }
}
