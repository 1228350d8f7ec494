/*
 * Base pair of one Uc and one Consumidor, inherited by several DTOs.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class DadosUcConsumidor
    {
        public Uc Uc { get; set; }
        public Consumidor Consumidor { get; set; }
    }
}
