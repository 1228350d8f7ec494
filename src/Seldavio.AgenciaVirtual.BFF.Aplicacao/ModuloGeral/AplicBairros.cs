using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicBairros : IAplicBairros
    {
        public List<Bairros> BuscarBairros()
        {
            throw new NotImplementedException();
        }

        public List<Bairros> BuscarBairrosPorMunicipio(int codigoMunicipio)
        {
            throw new NotImplementedException();
        }
    }
}
