/*
 * Loads the whole Classe table sorted by Codigo, with no filter.
 */
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicClasse : IAplicClasse
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicClasse(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public List<Classe> BuscarTodosClasse()
        {
            // Sorting by Codigo keeps the output order stable between calls.
            return _contexto.Classe.OrderBy(c => c.Codigo).ToList();
        }
    }
}
