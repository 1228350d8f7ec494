namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.UcsMobiles
{
    public class RetDashBoardUcLogadaDTO
    {
    }
}
