using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicTarifas : IAplicTarifas
    {
        public List<TarifasDTO> BuscarTodosTarifas()
        {
            throw new NotImplementedException();
        }
    }
}
