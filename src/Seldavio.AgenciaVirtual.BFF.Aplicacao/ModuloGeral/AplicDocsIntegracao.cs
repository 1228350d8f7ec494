/*
 * Lists integration documents for a region and neighbourhood, sorted by Codigo.
 */
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicDocsIntegracao : IAplicDocsIntegracao
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicDocsIntegracao(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public List<DocsIntegracao> ListarDocsIntegracaoFornec(int codigoRegiao, int codigoBairro)
        {
            // The region must match exactly. Rows with a null CodigoBairro apply to the whole
            // region, so they are returned together with the rows for the given neighbourhood.
            return _contexto.DocsIntegracao.Where(d => d.CodigoRegiao == codigoRegiao && (d.CodigoBairro == null || d.CodigoBairro == codigoBairro)).OrderBy(d => d.Codigo).ToList();
        }
    }
}
