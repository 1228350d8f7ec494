using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicRegiao : IAplicRegiao
    {
        public List<Regiao> BuscarTodosMunicipios()
        {
            throw new NotImplementedException();
        }
    }
}
