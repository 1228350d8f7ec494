using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicSimulacaoFaturamento : IAplicSimulacaoFaturamento
    {
        public RetDadosSimularFaturamentoDTO DadosSimularFaturamento(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public RetSimularFaturamentoDTO SimularFaturamento(SimularFaturamentoDTO dto)
        {
            throw new NotImplementedException();
        }
    }
}
