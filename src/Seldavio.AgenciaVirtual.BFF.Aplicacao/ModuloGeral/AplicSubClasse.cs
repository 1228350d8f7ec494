/*
 * Lists subclasses ordered by code, optionally restricted to one class.
 */
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicSubClasse : IAplicSubClasse
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicSubClasse(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public List<SubClasse> BuscarSubClasse(CarregarInformacoesSubClasse dto)
        {
            // A null CodigoClasse in the DTO returns every subclass; otherwise only rows of that
            // class are returned.
            return _contexto.SubClasse.Where(s => dto.CodigoClasse == null || s.CodigoClasse == dto.CodigoClasse).OrderBy(s => s.Codigo).ToList();
        }
    }
}
