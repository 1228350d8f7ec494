/*
 * Returns all Classe rows as a list.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicClasse
    {
        List<Classe> BuscarTodosClasse();
    }
}
