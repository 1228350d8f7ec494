namespace ApiSeldavio.AgenciaVirtual.BFF.Api.Controller.AppConsumidor
{
    public enum DebitosTipoFaturaMobile
    {
        Fatura = 1
    }
}
