/*
 * Estimates an electricity bill for a consumer unit. DadosSimularFaturamento gathers the unit's
 * tariff line for the current month's flag, the ICMS rate of the unit's class, the PIS/COFINS
 * rates and the equipment catalog. SimularFaturamento reuses that data to turn a consumption
 * figure into itemized values rounded to two places. The consumption comes from the request or is
 * summed from equipment usage. Taxes are grossed up into the total rather than added on top.
 */
using System;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.BandeirasTarifariasMensais;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicSimulacaoFaturamento : IAplicSimulacaoFaturamento
    {
        private readonly AgenciaVirtualContexto _contexto;
        private readonly IAplicTarifasConvencional _aplicTarifasConvencional;
        private readonly IAplicBandeiraTarifariaMensal _aplicBandeiraTarifariaMensal;
        private readonly IAplicAliquotasPisCofins _aplicAliquotasPisCofins;
        private readonly IAplicEquipamentos _aplicEquipamentos;

        public AplicSimulacaoFaturamento(AgenciaVirtualContexto contexto, IAplicTarifasConvencional aplicTarifasConvencional, IAplicBandeiraTarifariaMensal aplicBandeiraTarifariaMensal,
            IAplicAliquotasPisCofins aplicAliquotasPisCofins, IAplicEquipamentos aplicEquipamentos)
        {
            _contexto = contexto;
            _aplicTarifasConvencional = aplicTarifasConvencional;
            _aplicBandeiraTarifariaMensal = aplicBandeiraTarifariaMensal;
            _aplicAliquotasPisCofins = aplicAliquotasPisCofins;
            _aplicEquipamentos = aplicEquipamentos;
        }

        public RetDadosSimularFaturamentoDTO DadosSimularFaturamento(long codigoUc)
        {
            var tarifas = _aplicTarifasConvencional.BuscarTarifasBandeiras(codigoUc);
            var bandeira = _aplicBandeiraTarifariaMensal.RecuperarBandeiraTarifariaMesAtual();

            // First throws when no tariff line carries the current flag's name. ICMS falls back to
            // the type's default when the unit's class has no rate, and a new empty
            // AliquotaPisCofins is used when the lookup returns nothing.
            return new RetDadosSimularFaturamentoDTO
            {
                Tarifa = tarifas.First(t => t.Bandeira == bandeira),
                AliquotaIcms = _contexto.AliquotaIcms.Where(a => _contexto.Uc.Any(u => u.Codigo == codigoUc && u.CodigoClasse == a.CodigoClasse)).Select(a => a.Percentual).FirstOrDefault(),
                AliquotaPisCofins = _aplicAliquotasPisCofins.BuscarAliquotasPisCofins(1).FirstOrDefault() ?? new AliquotaPisCofins(),
                Equipamentos = _aplicEquipamentos.BuscarEquipamentos(null, null)
            };
        }

        public RetSimularFaturamentoDTO SimularFaturamento(SimularFaturamentoDTO dto)
        {
            var dados = DadosSimularFaturamento(dto.CodigoUc);
            // A given ConsumoKwh wins over equipment. Example: Potencia 100, Quantidade 2,
            // HorasDia 5 and Dias 30 give 100*2*5*30/1000 = 30 kWh. An unknown equipment code
            // throws, and with neither input the result is 0, which the next check rejects.
            var kwh = dto.ConsumoKwh ?? dto.Equipamentos?.Sum(e => (dados.Equipamentos.FirstOrDefault(q => q.Codigo == e.CodigoEquipamento) ?? throw new Exception("Equipamento não encontrado.")).Potencia * e.Quantidade * e.HorasDia * e.Dias / 1000) ?? 0;

            if (kwh <= 0)
            {
                throw new Exception("Informe o consumo em kWh ou os equipamentos.");
            }

            var pisCofins = dados.AliquotaPisCofins;
            // Example: Total 0.80, ICMS 18, PIS 1.65 and COFINS 7.6 give a divisor of 1 -
            // 27.25/100 = 0.7275. So 100 kWh gives 80/0.7275 ≈ 109.97, and each tax is that total
            // times its rate, e.g. ICMS ≈ 19.79.
            var total = kwh * dados.Tarifa.Total / (1 - (dados.AliquotaIcms + pisCofins.Pis + pisCofins.Cofins) / 100);

            return new RetSimularFaturamentoDTO
            {
                ConsumoKwh = kwh,
                ValorEnergia = Math.Round(kwh * dados.Tarifa.Tarifa, 2),
                ValorBandeira = Math.Round(kwh * dados.Tarifa.Adicional, 2),
                ValorIcms = Math.Round(total * dados.AliquotaIcms / 100, 2),
                ValorPis = Math.Round(total * pisCofins.Pis / 100, 2),
                ValorCofins = Math.Round(total * pisCofins.Cofins / 100, 2),
                ValorTotal = Math.Round(total, 2)
            };
        }
    }
}
