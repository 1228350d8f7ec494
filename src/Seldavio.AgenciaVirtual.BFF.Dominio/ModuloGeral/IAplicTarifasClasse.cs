/*
 * Declares a Tarifa lookup that takes a class code, which may be null.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicTarifasClasse
    {
        List<Tarifa> BuscarTodosTarifasClasse(int? codigoClasse);
    }
}
