/*
 * Lists DocsIntegracao rows for a region and a bairro, and neither argument is nullable.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicDocsIntegracao
    {
        List<DocsIntegracao> ListarDocsIntegracaoFornec(int codigoRegiao, int codigoBairro);
    }
}
