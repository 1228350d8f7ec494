/*
 * Returns the billable service types as a list.
 */
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicItens : IAplicItens
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicItens(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public List<TipoServico> BuscarServicosCobraveis()
        {
            // ToList runs the ServicosCobraveis query at once, so the caller gets loaded data.
            return _contexto.ServicosCobraveis().ToList();
        }
    }
}
