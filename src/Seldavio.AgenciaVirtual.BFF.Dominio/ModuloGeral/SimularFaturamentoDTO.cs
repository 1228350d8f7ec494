/*
 * Simulation request for a Uc, with a kWh figure that may be null and a list of simulated
 * equipment.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class SimularFaturamentoDTO
    {
        public long CodigoUc { get; set; }
        public decimal? ConsumoKwh { get; set; }
        public List<EquipamentoSimuladoDTO> Equipamentos { get; set; }
    }
}
