/*
 * The contract for recording the four contact-us request types, one method per DTO. None of the
 * methods returns a result.
 */
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos.FaleConosco
{
    public interface IAplicFaleConosco
    {
        void CriarDuvida(CriarDuvidaDTO dto);
        void CriarReclamacao(CriarReclamacaoDTO dto);
        void CriarSugestao(CriarSugestaoDTO dto);
        void CriarElogio(CriarElogioDTO dto);
    }
}
