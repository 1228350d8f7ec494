/*
 * A bill-data update request that adds the unit and an optional due day to the shared fields.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class AtualizarDadosDaContaDeEnergiaDTO : AtendimentoComEnderecoDTO
    {
        public long CodigoUc { get; set; }
        public int? DiaVencimento { get; set; }
    }
}
