using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicEquipamentos : IAplicEquipamentos
    {
        public List<RetEquipamentosDTO> BuscarEquipamentos(int? codigoEquipamento, int? codigoGrupoEquipamento)
        {
            throw new NotImplementedException();
        }
    }
}
