using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.Desligamentos;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral.Desligamentos
{
    public class AplicDesligamentos : IAplicDesligamentos
    {
        public Atendimento Desligar(InserirDesligamentoDTO dto)
        {
            throw new NotImplementedException();
        }

        public Atendimento EncerramentoDeContrato(InserirEncerramentoDeContratoDTO dto)
        {
            throw new NotImplementedException();
        }
    }
}
