/*
 * Single void Inserir method that takes an InserirSolicitacaoFornecimentoDTO.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicSolicitacaoDeFornecimento
    {
        void Inserir(InserirSolicitacaoFornecimentoDTO dto);
    }
}
