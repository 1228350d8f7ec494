/*
 * Declares the microgeneration operations for one Uc. They read its data, its generation history
 * and its generation-plus-consumption history. They list informative periods and produce
 * informative text for a period. They also load and save a rateio change carried as
 * UcTrMicrogeracao.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicUcMicrogeracao
    {
        DadosUcMicrogeracaoDTO BuscarDadosUcMicrogeracao(long codigoUc);
        RetornoDadosHistoricoGeracaoCanais BuscaDadosHistoricoGeracao(long codigoUc);
        DadosRecuperarNovoUcTrMicrogerecaoDTO RecuperarNovaTrocaMicrogeracao(long codigoUc);
        void SalvarTrocaMicrogeracao(UcTrMicrogeracao dto);
        RetDadosInformativoMicrogeracaoDTO DadosInformativoMicrogeracao(long codigoUc);
        string InformativoMicrogeracao(InformativoMicrogeracaoDTO dto);
        RetornoDadosHistoricoGeracaoConsumoCanais BuscaDadosHistoricoGeracaoConsumo(long codigoUc);
    }
}
