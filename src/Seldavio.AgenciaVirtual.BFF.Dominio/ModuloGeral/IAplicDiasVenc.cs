/*
 * Returns DiasVenc rows for a filter with an optional billing group.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicDiasVenc
    {
        List<DiasVenc> BuscarDiasVencimento(CarregarInformacoesDiasVenc dto);
    }
}
