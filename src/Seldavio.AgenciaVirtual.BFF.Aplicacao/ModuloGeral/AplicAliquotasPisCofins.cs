/*
 * Reads PIS/COFINS rate rows newest Mes first, optionally limited to a count.
 */
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicAliquotasPisCofins : IAplicAliquotasPisCofins
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicAliquotasPisCofins(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public List<AliquotaPisCofins> BuscarAliquotasPisCofins(int? quant)
        {
            // A null quant becomes int.MaxValue, which returns every row. With quant = 3, only the
            // three latest months come back.
            return _contexto.AliquotaPisCofins.OrderByDescending(a => a.Mes).Take(quant ?? int.MaxValue).ToList();
        }
    }
}
