/*
 * Input that picks one service by CodigoTipoServico, with an optional Uc code and contact text.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class SolicitarOutrosServicosDTO
    {
        public long? CodigoUc { get; set; }
        public int CodigoTipoServico { get; set; }
        public string Telefone { get; set; }
        public string Observacao { get; set; }
    }
}
