using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicUcMicrogeracao : IAplicUcMicrogeracao
    {
        public DadosUcMicrogeracaoDTO BuscarDadosUcMicrogeracao(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public RetornoDadosHistoricoGeracaoCanais BuscaDadosHistoricoGeracao(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public DadosRecuperarNovoUcTrMicrogerecaoDTO RecuperarNovaTrocaMicrogeracao(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public void SalvarTrocaMicrogeracao(UcTrMicrogeracao dto)
        {
            throw new NotImplementedException();
        }

        public RetDadosInformativoMicrogeracaoDTO DadosInformativoMicrogeracao(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public string InformativoMicrogeracao(InformativoMicrogeracaoDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetornoDadosHistoricoGeracaoConsumoCanais BuscaDadosHistoricoGeracaoConsumo(long codigoUc)
        {
            throw new NotImplementedException();
        }
    }
}
