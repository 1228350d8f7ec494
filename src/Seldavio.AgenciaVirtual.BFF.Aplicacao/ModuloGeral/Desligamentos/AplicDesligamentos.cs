/*
 * Records shutdown and contract-termination requests as service calls. Both public methods go
 * through Registrar and differ only in the CodigoTipoServico they pass. Because
 * InserirEncerramentoDeContratoDTO is passed where InserirDesligamentoDTO is expected, it must
 * derive from that type.
 */
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.Desligamentos;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral.Desligamentos
{
    public class AplicDesligamentos : IAplicDesligamentos
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicDesligamentos(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public Atendimento Desligar(InserirDesligamentoDTO dto)
        {
            return Registrar(CodigoTipoServico.Desligamento, dto);
        }

        public Atendimento EncerramentoDeContrato(InserirEncerramentoDeContratoDTO dto)
        {
            return Registrar(CodigoTipoServico.EncerramentoDeContrato, dto);
        }

        private Atendimento Registrar(int codigoTipoServico, InserirDesligamentoDTO dto)
        {
            // Only the unit, contact fields and observation are copied from the DTO. The documents
            // go to RegistrarAtendimento alongside the call, and this same instance is what the
            // caller gets back.
            var atendimento = new Atendimento { CodigoTipoServico = codigoTipoServico, CodigoUc = dto.CodigoUc, Telefone = dto.Telefone, Email = dto.Email, Observacao = dto.Observacao };
            _contexto.RegistrarAtendimento(atendimento, dto.Documentos);

            return atendimento;
        }
    }
}
