/*
 * Declares the nationality search, which returns Nacionalidade entities for a description filter.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.Nacionalidades
{
    public interface IAplicNacionalidade
    {
        List<Nacionalidade> BuscarNacionalidades(BuscarNacionalidadeDTO dto);
    }
}
