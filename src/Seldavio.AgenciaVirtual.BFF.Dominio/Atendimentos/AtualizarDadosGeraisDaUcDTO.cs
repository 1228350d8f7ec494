/*
 * A general unit-data update request that adds only CodigoUc to the shared address fields.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class AtualizarDadosGeraisDaUcDTO : AtendimentoComEnderecoDTO
    {
        public long CodigoUc { get; set; }
    }
}
