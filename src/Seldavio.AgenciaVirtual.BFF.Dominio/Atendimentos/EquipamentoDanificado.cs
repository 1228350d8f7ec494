/*
 * A damaged-equipment entry of a service call, linked through AtendimentoId, with an equipment
 * code and a description.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class EquipamentoDanificado
    {
        public int Id { get; set; }
        public int AtendimentoId { get; set; }
        public Atendimento Atendimento { get; set; }
        public int CodigoEquipamento { get; set; }
        public string Descricao { get; set; }
    }
}
