using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicSolicitacaoDeFornecimento : IAplicSolicitacaoDeFornecimento
    {
        public void Inserir(InserirSolicitacaoFornecimentoDTO dto)
        {
            throw new NotImplementedException();
        }
    }
}
