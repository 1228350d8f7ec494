using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicClasse : IAplicClasse
    {
        public RetClasseDTO BuscarTodosClasse()
        {
            throw new NotImplementedException();
        }
    }
}
