using System;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.FaturasMobiles.DTO;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.FaturasMobiles
{
    public interface IAplicFaturaMobile
    {
        RetCodigoDeBarraMobileDTO RecuperarCodigoDeBarraMobile(Enum tipoFatura, int codigoFatura, int? codigoSequencial);
        byte[] RecuperarPdfFaturaMobile(long codigoUc, int codigoFatura);
        byte[] RecuperarPdfBarraMobile(long codigoUc, int codigoFatura);
    }
}
