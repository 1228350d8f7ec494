using System;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.UcsSemEnergias
{
    public class AplicUcSemEnergia : IAplicUcSemEnergia
    {
        public bool VerificarSeUCJaEstaSemEnergia(long codigoUc)
        {
            throw new NotImplementedException();
        }
    }
}
