/*
 * Input with a required long CodigoUc plus the free-text strings Telefone and Observacao.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class SalvarAfericaoDeMedidorDTO
    {
        public long CodigoUc { get; set; }
        public string Telefone { get; set; }
        public string Observacao { get; set; }
    }
}
