/*
 * Registers pole removal or relocation requests and lists the user's open ones of that type,
 * newest first, through AtendimentosDoUsuario, Abertos and ComoServicos.
 */
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.Atendimentos
{
    public class AplicRemocaoRealocacaoDePoste : IAplicRemocaoRealocacaoDePoste
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicRemocaoRealocacaoDePoste(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public int RemoverRealocarPoste(RemocaoRecolocacaoDePoste dto)
        {
            return _contexto.RegistrarAtendimento(CodigoTipoServico.RemocaoRecolocacaoDePoste, dto.CodigoUc, dto.Telefone, dto.Observacao);
        }

        public RetDadosMsgRemocaoPostesAvDTO DadosMsgRemocaoPostesAv()
        {
            // The type and open-state filters stay in the query, so only matching rows are
            // projected and read.
            var abertos = _contexto.AtendimentosDoUsuario().Where(a => a.CodigoTipoServico == CodigoTipoServico.RemocaoRecolocacaoDePoste).Abertos();

            return new RetDadosMsgRemocaoPostesAvDTO { Solicitacoes = abertos.ComoServicos(_contexto).ToList() };
        }
    }
}
