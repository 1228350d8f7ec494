using System;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.FaturasMobiles.DTO;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.FaturasMobiles
{
    public class AplicFaturaMobile : IAplicFaturaMobile
    {
        public RetCodigoDeBarraMobileDTO RecuperarCodigoDeBarraMobile(Enum tipoFatura, int codigoFatura, int? codigoSequencial)
        {
            throw new NotImplementedException();
        }

        public string RecuperarPdfFaturaMobile(long codigoUc, int codigoFatura)
        {
            throw new NotImplementedException();
        }

        public string RecuperarPdfBarraMobile(long codigoUc, int codigoFatura)
        {
            throw new NotImplementedException();
        }
    }
}
