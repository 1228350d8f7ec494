/*
 * Returns every tariff row ordered by code, with no filter by class or by DataVigencia, so rows of
 * all validity dates come back together.
 */
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicTarifas : IAplicTarifas
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicTarifas(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public List<Tarifa> BuscarTodosTarifas()
        {
            return _contexto.Tarifa.OrderBy(t => t.Codigo).ToList();
        }
    }
}
