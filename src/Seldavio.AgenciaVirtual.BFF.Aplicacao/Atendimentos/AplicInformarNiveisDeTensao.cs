/*
 * Registers a voltage-level complaint for a UC as a NiveisDeTensao attendance and returns its
 * protocol, with phone and note copied from the request.
 */
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.Atendimentos
{
    public class AplicInformarNiveisDeTensao : IAplicInformarNiveisDeTensao
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicInformarNiveisDeTensao(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public int InformarNiveisDeTensao(InformarNiveisDeTensaoDTO dto)
        {
            return _contexto.RegistrarAtendimento(CodigoTipoServico.NiveisDeTensao, dto.CodigoUc, dto.Telefone, dto.Observacao);
        }
    }
}
