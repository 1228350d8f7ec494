using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicAliquotasIcms : IAplicAliquotasIcms
    {
        public RetClasseDTO BuscarTodasAliquotasIcms()
        {
            throw new NotImplementedException();
        }
    }
}
