/*
 * Filters equipment by an optional code and an optional group, sorted by Nome.
 */
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicEquipamentos : IAplicEquipamentos
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicEquipamentos(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public List<Equipamento> BuscarEquipamentos(int? codigoEquipamento, int? codigoGrupoEquipamento)
        {
            return _contexto.Equipamento
                .Where(e => (codigoEquipamento == null || e.Codigo == codigoEquipamento) && (codigoGrupoEquipamento == null || e.CodigoGrupoEquipamento == codigoGrupoEquipamento))
                .OrderBy(e => e.Nome)
                .ToList();
        }
    }
}
