using System;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.FaturasMobiles.DTO;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.FaturasMobiles
{
    public interface IAplicFaturaMobile
    {
        RetCodigoDeBarraMobileDTO RecuperarCodigoDeBarraMobile(Enum tipoFatura, int codigoFatura, int? codigoSequencial);
        string RecuperarPdfFaturaMobile(long codigoUc, int codigoFatura);
        string RecuperarPdfBarraMobile(long codigoUc, int codigoFatura);
    }
}
