/*
 * Billing simulation result: consumed kWh plus energy, bandeira, ICMS, PIS and COFINS amounts and
 * a total, all decimal.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class RetSimularFaturamentoDTO
    {
        public decimal ConsumoKwh { get; set; }
        public decimal ValorEnergia { get; set; }
        public decimal ValorBandeira { get; set; }
        public decimal ValorIcms { get; set; }
        public decimal ValorPis { get; set; }
        public decimal ValorCofins { get; set; }
        public decimal ValorTotal { get; set; }
    }
}
