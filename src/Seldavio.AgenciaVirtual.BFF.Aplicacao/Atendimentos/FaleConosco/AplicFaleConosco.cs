/*
 * Turns contact-form messages into attendances of four service types through one Registrar helper,
 * storing the message as the observation.
 */
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos.FaleConosco;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.Atendimentos.FaleConosco
{
    public class AplicFaleConosco : IAplicFaleConosco
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicFaleConosco(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public void CriarDuvida(CriarDuvidaDTO dto)
        {
            Registrar(CodigoTipoServico.Duvida, dto);
        }

        public void CriarReclamacao(CriarReclamacaoDTO dto)
        {
            // Only complaints carry a UC. The other kinds are saved without one and link to the
            // user through the consumer set during registration.
            Registrar(CodigoTipoServico.Reclamacao, dto, dto.CodigoUc);
        }

        public void CriarSugestao(CriarSugestaoDTO dto)
        {
            Registrar(CodigoTipoServico.Sugestao, dto);
        }

        public void CriarElogio(CriarElogioDTO dto)
        {
            Registrar(CodigoTipoServico.Elogio, dto);
        }

        private void Registrar(int codigoTipoServico, CriarFaleConoscoDTO dto, long? codigoUc = null)
        {
            // The protocol returned by RegistrarAtendimento is discarded, so callers get no number
            // back.
            _contexto.RegistrarAtendimento(codigoTipoServico, codigoUc, dto.Telefone, dto.Mensagem);
        }
    }
}
