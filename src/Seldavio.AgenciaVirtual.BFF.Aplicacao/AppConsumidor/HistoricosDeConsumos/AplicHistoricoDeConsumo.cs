using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.HistoricosDeConsumos
{
    public class AplicHistoricoDeConsumo : IAplicHistoricoDeConsumo
    {
        public RetDadosInfoConsumoHistorico RecuperarHistoricoDeConsumo(int qtdAnos, long codigoUc, int codigoConsumidor)
        {
            throw new NotImplementedException();
        }
    }
}
