/*
 * Returns continuity indicators for one year at two levels: the conjunto the unit belongs to and
 * the unit itself. Each list is ordered by reference.
 */
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.IndicadoresContinuidade;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral.IndicadoresContinuidade
{
    public class AplicIndicadoresContinuidade : IAplicIndicadoresContinuidade
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicIndicadoresContinuidade(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public BuscarIndicadoresContinuidadeRetDTO BuscarIndicadoresContinuidade(BuscarIndicadoresContinuidadeDTO dto)
        {
            // This stays a query and is used inside the Contains filter below rather than being
            // loaded first. An unknown unit code leaves it empty, which makes the conjunto list
            // empty.
            var conjunto = _contexto.Uc.Where(u => u.Codigo == dto.CodigoUc).Select(u => u.CodigoConjunto);

            // Both lists keep only rows whose Referencia falls in the calendar year dto.Ano.
            return new BuscarIndicadoresContinuidadeRetDTO
            {
                Conjunto = _contexto.IndicadorConjunto.Where(i => conjunto.Contains(i.CodigoConjunto) && i.Referencia.Year == dto.Ano).OrderBy(i => i.Referencia).ToList(),
                Uc = _contexto.IndicadorUc.Where(i => i.CodigoUc == dto.CodigoUc && i.Referencia.Year == dto.Ano).OrderBy(i => i.Referencia).ToList()
            };
        }
    }
}
