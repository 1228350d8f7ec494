/*
 * Lists every row, or only the rows for one municipality code.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicBairros
    {
        List<Bairros> BuscarBairros();
        List<Bairros> BuscarBairrosPorMunicipio(int codigoMunicipio);
    }
}
