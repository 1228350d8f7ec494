/*
 * Inputs for a billing simulation: a RetTarifasBandeira tariff, the ICMS rate as a decimal, an
 * AliquotaPisCofins record and the Equipamento list.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class RetDadosSimularFaturamentoDTO
    {
        public RetTarifasBandeira Tarifa { get; set; }
        public decimal AliquotaIcms { get; set; }
        public AliquotaPisCofins AliquotaPisCofins { get; set; }
        public List<Equipamento> Equipamentos { get; set; }
    }
}
