using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos.FaleConosco;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.Atendimentos.FaleConosco
{
    public class AplicFaleConosco : IAplicFaleConosco
    {
        public void CriarDuvida(CriarDuvidaDTO dto)
        {
            throw new NotImplementedException();
        }

        public void CriarReclamacao(CriarReclamacaoDTO dto)
        {
            throw new NotImplementedException();
        }

        public void CriarSugestao(CriarSugestaoDTO dto)
        {
            throw new NotImplementedException();
        }

        public void CriarElogio(CriarElogioDTO dto)
        {
            throw new NotImplementedException();
        }
    }
}
