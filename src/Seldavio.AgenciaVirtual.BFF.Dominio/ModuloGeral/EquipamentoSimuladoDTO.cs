/*
 * Simulation input line with an equipment code, a quantity, decimal hours per day and a day count.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class EquipamentoSimuladoDTO
    {
        public int CodigoEquipamento { get; set; }
        public int Quantidade { get; set; }
        public decimal HorasDia { get; set; }
        public int Dias { get; set; }
    }
}
