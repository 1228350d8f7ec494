using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicParamComOutros : IAplicParamComOutros
    {
        public ParamComOutros BuscarParamComOutros()
        {
            throw new NotImplementedException();
        }
    }
}
