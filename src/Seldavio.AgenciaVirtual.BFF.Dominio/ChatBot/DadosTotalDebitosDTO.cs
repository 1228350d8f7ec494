/*
 * Aggregate holding a fatura count and the decimal total of those faturas.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot
{
    public class DadosTotalDebitosDTO
    {
        public int QuantidadeFaturas { get; set; }
        public decimal ValorTotal { get; set; }
    }
}
