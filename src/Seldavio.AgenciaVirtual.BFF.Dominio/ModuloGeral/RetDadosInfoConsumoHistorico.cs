/*
 * Consumption summary: a double average beside integer highest, lowest and last-invoice
 * consumption figures.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class RetDadosInfoConsumoHistorico
    {
        public double MediaConsumo { get; set; }
        public int MaiorConsumo { get; set; }
        public int MenorConsumo { get; set; }
        public int ConsumoUltimaFatura { get; set; }
    }
}
