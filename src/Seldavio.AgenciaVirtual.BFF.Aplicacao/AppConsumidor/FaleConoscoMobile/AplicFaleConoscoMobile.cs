using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.FaleConoscoMobile
{
    public class AplicFaleConoscoMobile : IAplicFaleConoscoMobile
    {
        public void CriarElogioBff(CriarElogioDTO dto)
        {
            throw new NotImplementedException();
        }

        public void CriarSugestaoBff(CriarSugestaoDTO dto)
        {
            throw new NotImplementedException();
        }

        public void CriarReclamacaoBff(CriarReclamacaoDTO dto)
        {
            throw new NotImplementedException();
        }

        public void CriarDuvidaBff(CriarDuvidaDTO dto)
        {
            throw new NotImplementedException();
        }

        public DadosUcConsumidor BuscarDadosUcFaleConosco(long codigoUc)
        {
            throw new NotImplementedException();
        }
    }
}
