/*
 * Lists Equipamento rows filtered by an optional equipment code and an optional group code.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicEquipamentos
    {
        List<Equipamento> BuscarEquipamentos(int? codigoEquipamento, int? codigoGrupoEquipamento);
    }
}
