/*
 * A bandeira name with its decimal tariff, additional amount and total.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class RetTarifasBandeira
    {
        public string Bandeira { get; set; }
        public decimal Tarifa { get; set; }
        public decimal Adicional { get; set; }
        public decimal Total { get; set; }
    }
}
