namespace Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot
{
    public class DadosTotalDebitosDTO
    {
    }
}
