/*
 * Returns every Regiao row as a list.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicRegiao
    {
        List<Regiao> BuscarTodosMunicipios();
    }
}
