/*
 * Declares a lookup that takes no filter and returns every Tarifa as a list.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicTarifas
    {
        List<Tarifa> BuscarTodosTarifas();
    }
}
