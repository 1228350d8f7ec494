using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicTarifasConvencional : IAplicTarifasConvencional
    {
        public RetTarifasBandeira BuscarTarifasBandeiras(long codigoUc)
        {
            throw new NotImplementedException();
        }
    }
}
