/*
 * An agreement record tied to one consumer unit through CodigoUc, with its description, amount and
 * active flag.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class ConvenioUc
    {
        public int Id { get; set; }
        public long CodigoUc { get; set; }
        public string Descricao { get; set; }
        public decimal Valor { get; set; }
        public bool Ativo { get; set; }
    }
}
