using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicTarifasClasse : IAplicTarifasClasse
    {
        public RetTarifasClasseDTO BuscarTodosTarifasClasse(int? codigoClasse)
        {
            throw new NotImplementedException();
        }
    }
}
