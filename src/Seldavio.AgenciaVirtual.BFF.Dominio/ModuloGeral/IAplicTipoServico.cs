/*
 * Declares a lookup that returns every TipoServico record as a list.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicTipoServico
    {
        List<TipoServico> BuscarTodosTipoServico();
    }
}
