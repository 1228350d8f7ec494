/*
 * A delivery-data update request that adds only CodigoUc to the shared address fields.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class AtualizarDadosDeEntregaDTO : AtendimentoComEnderecoDTO
    {
        public long CodigoUc { get; set; }
    }
}
