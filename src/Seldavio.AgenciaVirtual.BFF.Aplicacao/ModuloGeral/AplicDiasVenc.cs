/*
 * Returns due-day options sorted by Dia, optionally limited to one billing group.
 */
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicDiasVenc : IAplicDiasVenc
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicDiasVenc(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public List<DiasVenc> BuscarDiasVencimento(CarregarInformacoesDiasVenc dto)
        {
            // A null CodigoGrupoFaturamento switches the filter off and returns the days of every
            // group.
            return _contexto.DiasVenc.Where(d => dto.CodigoGrupoFaturamento == null || d.CodigoGrupoFaturamento == dto.CodigoGrupoFaturamento).OrderBy(d => d.Dia).ToList();
        }
    }
}
