namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.AuthApp
{
    public class RetDadosLoginUcMobileDTO
    {
    }
}
