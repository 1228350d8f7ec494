/*
 * One method loads data for a Uc code, and the other simulates from a SimularFaturamentoDTO.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicSimulacaoFaturamento
    {
        RetDadosSimularFaturamentoDTO DadosSimularFaturamento(long codigoUc);
        RetSimularFaturamentoDTO SimularFaturamento(SimularFaturamentoDTO dto);
    }
}
