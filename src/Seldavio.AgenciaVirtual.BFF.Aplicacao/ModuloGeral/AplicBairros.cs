/*
 * Lists neighbourhoods (Bairros) sorted by Nome, either all of them or only those of one
 * municipality code.
 */
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicBairros : IAplicBairros
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicBairros(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public List<Bairros> BuscarBairros()
        {
            return _contexto.Bairros.OrderBy(b => b.Nome).ToList();
        }

        public List<Bairros> BuscarBairrosPorMunicipio(int codigoMunicipio)
        {
            // An unknown municipality code gives an empty list, not an error.
            return _contexto.Bairros.Where(b => b.CodigoMunicipio == codigoMunicipio).OrderBy(b => b.Nome).ToList();
        }
    }
}
