using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.Atendimentos
{
    public class AplicConveniosUc : IAplicConveniosUc
    {
        public List<ConvenioDTO> RecuperarConvenios(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public void CancelarConvenio(CancelarConvenioDTO dto)
        {
            throw new NotImplementedException();
        }

        public void ReativarConvenio(ReativarConvenioDTO dto)
        {
            throw new NotImplementedException();
        }
    }
}
