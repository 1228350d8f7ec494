using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicDiasVenc : IAplicDiasVenc
    {
        public List<DiasVenc> BuscarDiasVencimento(CarregarInformacoesDiasVenc dto)
        {
            throw new NotImplementedException();
        }
    }
}
