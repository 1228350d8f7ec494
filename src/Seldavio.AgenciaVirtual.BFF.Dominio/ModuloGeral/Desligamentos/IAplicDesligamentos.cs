/*
 * Both methods return an Atendimento, and the encerramento DTO inherits every desligamento field,
 * so callers fill the two inputs the same way.
 */
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.Desligamentos
{
    public interface IAplicDesligamentos
    {
        Atendimento Desligar(InserirDesligamentoDTO dto);
        Atendimento EncerramentoDeContrato(InserirEncerramentoDeContratoDTO dto);
    }
}
