using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.HistoricosDeConsumos
{
    public interface IAplicHistoricoDeConsumo
    {
        RetDadosInfoConsumoHistorico RecuperarHistoricoDeConsumo(int qtdAnos, long codigoUc, int codigoConsumidor);
    }
}
