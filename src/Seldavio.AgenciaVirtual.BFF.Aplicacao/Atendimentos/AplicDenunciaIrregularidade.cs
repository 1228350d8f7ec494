/*
 * Registers irregularity reports as attendances and supplies UC and consumer data for the
 * post-login form.
 */
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.Atendimentos
{
    public class AplicDenunciaIrregularidade : IAplicDenunciaIrregularidade
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicDenunciaIrregularidade(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public Atendimento SalvarDenunciaIrregularidade(GerarDenunciaIrregularidadeDTO dto)
        {
            var atendimento = dto.ComoAtendimento(CodigoTipoServico.DenunciaIrregularidade);
            // Formatting characters are stripped from the inscription before the lookup. An empty
            // inscription, or one that matches no consumer, leaves CodigoConsumidor null, and
            // RegistrarAtendimento then fills it with the token's consumer.
            atendimento.CodigoConsumidor = string.IsNullOrEmpty(dto.Inscricao) ? null : _contexto.ConsumidorDaInscricao(Documento.SomenteDigitos(dto.Inscricao))?.Codigo;
            _contexto.RegistrarAtendimento(atendimento);

            return atendimento;
        }

        public RetDadosGerarDenunciaIrregularidadePosLoginDTO DadosGerarDenunciaIrregularidadePosLogin(long codigoUc)
        {
            return _contexto.DadosUcConsumidor<RetDadosGerarDenunciaIrregularidadePosLoginDTO>(codigoUc);
        }
    }
}
