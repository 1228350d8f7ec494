namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.CalendarioLeituras
{
    public class RetCalendarioLeituraDTO
    {
    }
}
