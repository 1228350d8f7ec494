/*
 * Builds one price line per tariff flag for a consumer unit: the unit's class tariff in force
 * today plus each flag's surcharge. AplicSimulacaoFaturamento then picks the line whose flag
 * matches the current month.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicTarifasConvencional : IAplicTarifasConvencional
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicTarifasConvencional(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public List<RetTarifasBandeira> BuscarTarifasBandeiras(long codigoUc)
        {
            var uc = _contexto.UcDeCodigo(codigoUc);
            var hoje = DateOnly.FromDateTime(DateTime.Today);
            // Takes the latest row whose DataVigencia is today or earlier, so future-dated tariffs
            // are ignored. If no such row exists, it throws.
            var tarifa = _contexto.Tarifa.Where(t => t.CodigoClasse == uc.CodigoClasse && t.DataVigencia <= hoje).OrderByDescending(t => t.DataVigencia).FirstOrDefault()
                ?? throw new Exception("Tarifa da classe da UC não cadastrada.");

            // Example: base 0.70 plus a flag surcharge of 0.05 gives Total 0.75. Bandeira holds
            // the flag's Nome, which is the value the simulation matches against.
            return _contexto.BandeiraTarifaria.OrderBy(b => b.Codigo).Select(b => new RetTarifasBandeira { Bandeira = b.Nome, Tarifa = tarifa.Valor, Adicional = b.ValorAdicional, Total = tarifa.Valor + b.ValorAdicional }).ToList();
        }
    }
}
