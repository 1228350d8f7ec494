/*
 * Returns Rua rows filtered by optional municipality and bairro codes.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicRuas
    {
        List<Rua> BuscarRuas(CarregarInformacoesRuas dto);
    }
}
