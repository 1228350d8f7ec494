using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicAliquotasPisCofins : IAplicAliquotasPisCofins
    {
        public RetClasseDTO BuscarAliquotasPisCofins(int? quant)
        {
            throw new NotImplementedException();
        }
    }
}
