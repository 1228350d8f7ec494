using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.Atendimentos
{
    public class AplicInformarNiveisDeTensao : IAplicInformarNiveisDeTensao
    {
        public int InformarNiveisDeTensao(InformarNiveisDeTensaoDTO dto)
        {
            throw new NotImplementedException();
        }
    }
}
