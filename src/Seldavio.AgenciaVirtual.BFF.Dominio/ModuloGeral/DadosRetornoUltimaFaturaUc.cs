/*
 * Adds a count of open faturas and their decimal amount to the inherited DadosFaturaDTO fields.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class DadosRetornoUltimaFaturaUc : DadosFaturaDTO
    {
        public int QuantidadeFaturasEmAberto { get; set; }
        public decimal ValorEmAberto { get; set; }
    }
}
