/*
 * Same shape as RetSalvarAfericaoDeMedidorDTO: an int Protocolo and an optional decimal Valor.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetSolicitarOutrosServicosDTO
    {
        public int Protocolo { get; set; }
        public decimal? Valor { get; set; }
    }
}
