using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicCrmUcAdd : IAplicCrmUcAdd
    {
        public void AdicionarUcAddd(AdicionarUcAdd dto)
        {
            throw new NotImplementedException();
        }

        public bool ValidaInscricaoUc(string inscricao, long codigoUc)
        {
            throw new NotImplementedException();
        }
    }
}
