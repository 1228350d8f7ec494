/*
 * Adds an optional Uc code to the fields inherited from AtendimentoComEnderecoDTO.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class SalvarIluminacaoPublicaDTO : AtendimentoComEnderecoDTO
    {
        public long? CodigoUc { get; set; }
    }
}
