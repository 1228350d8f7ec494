namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.CalendarioLeituras
{
    public interface IAplicCalendarioLeitura
    {
        RetCalendarioLeituraDTO RecuperarCalendarioLeitura(long codigoUc);
    }
}
