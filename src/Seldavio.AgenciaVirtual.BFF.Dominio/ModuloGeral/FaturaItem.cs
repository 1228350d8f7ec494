/*
 * Line item tied to a fatura code, with a description, a decimal quantity and a value.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class FaturaItem
    {
        public int Id { get; set; }
        public int CodigoFatura { get; set; }
        public string Descricao { get; set; }
        public decimal Quantidade { get; set; }
        public decimal Valor { get; set; }
    }
}
