/*
 * Lists tariffs ordered by code, either for one class or for all classes.
 */
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicTarifasClasse : IAplicTarifasClasse
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicTarifasClasse(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public List<Tarifa> BuscarTodosTarifasClasse(int? codigoClasse)
        {
            // A null codigoClasse returns every tariff. Rows of every DataVigencia are included,
            // not only the one in force today.
            return _contexto.Tarifa.Where(t => codigoClasse == null || t.CodigoClasse == codigoClasse).OrderBy(t => t.Codigo).ToList();
        }
    }
}
