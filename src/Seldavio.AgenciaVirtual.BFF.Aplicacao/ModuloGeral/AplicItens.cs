using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicItens : IAplicItens
    {
        public List<Regiao> BuscarServicosCobraveis()
        {
            throw new NotImplementedException();
        }
    }
}
