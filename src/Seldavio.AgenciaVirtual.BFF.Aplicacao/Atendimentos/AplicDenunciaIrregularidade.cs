using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.Atendimentos
{
    public class AplicDenunciaIrregularidade : IAplicDenunciaIrregularidade
    {
        public Atendimento SalvarDenunciaIrregularidade(GerarDenunciaIrregularidadeDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetDadosGerarDenunciaIrregularidadePosLoginDTO DadosGerarDenunciaIrregularidadePosLogin(long codigoUc)
        {
            throw new NotImplementedException();
        }
    }
}
