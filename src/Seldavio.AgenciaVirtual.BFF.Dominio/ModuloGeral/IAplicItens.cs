/*
 * Returns TipoServico entries, the type listed in RetDadosSolicitarOutrosServicosDTO.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicItens
    {
        List<TipoServico> BuscarServicosCobraveis();
    }
}
