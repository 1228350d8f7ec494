/*
 * Searches nationalities by a substring of their description and returns them ordered by
 * description.
 */
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.Nacionalidades;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral.Nacionalidades
{
    public class AplicNacionalidade : IAplicNacionalidade
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicNacionalidade(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public List<Nacionalidade> BuscarNacionalidades(BuscarNacionalidadeDTO dto)
        {
            // Both sides are upper-cased, so the match ignores case. A null Descricao returns
            // every row, and an empty one matches all, since Contains("") is true.
            return _contexto.Nacionalidade.Where(n => dto.Descricao == null || n.Descricao.ToUpper().Contains(dto.Descricao.ToUpper())).OrderBy(n => n.Descricao).ToList();
        }
    }
}
