using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.DesligamentosProgramados
{
    public class AplicDesligProgramado : IAplicDesligProgramado
    {
        public RetVCrmSolicitacaoDesligDTO RecuperarDesligProgramado(long? codigoUc)
        {
            throw new NotImplementedException();
        }
    }
}
