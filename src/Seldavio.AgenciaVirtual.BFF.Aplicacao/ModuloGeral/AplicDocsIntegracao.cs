using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicDocsIntegracao : IAplicDocsIntegracao
    {
        public List<DocsIntegracao> ListarDocsIntegracaoFornec(int codigoRegiao, int codigoBairro)
        {
            throw new NotImplementedException();
        }
    }
}
