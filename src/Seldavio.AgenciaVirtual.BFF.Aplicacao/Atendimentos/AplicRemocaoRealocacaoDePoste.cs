using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.Atendimentos
{
    public class AplicRemocaoRealocacaoDePoste : IAplicRemocaoRealocacaoDePoste
    {
        public int RemoverRealocarPoste(RemocaoRecolocacaoDePoste dto)
        {
            throw new NotImplementedException();
        }

        public RetDadosMsgRemocaoPostesAvDTO DadosMsgRemocaoPostesAv()
        {
            throw new NotImplementedException();
        }
    }
}
