/*
 * Carries the equipment code and description of one damaged item in a request.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class EquipamentoDanificadoDTO
    {
        public int CodigoEquipamento { get; set; }
        public string Descricao { get; set; }
    }
}
