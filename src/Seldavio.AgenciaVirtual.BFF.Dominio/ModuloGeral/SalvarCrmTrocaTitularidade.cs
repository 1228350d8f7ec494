/*
 * Data for a titularity change: Uc code, a decimal reading, a phone and a free-text note.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class SalvarCrmTrocaTitularidade
    {
        public long CodigoUc { get; set; }
        public decimal Leitura { get; set; }
        public string Telefone { get; set; }
        public string Observacao { get; set; }
    }
}
