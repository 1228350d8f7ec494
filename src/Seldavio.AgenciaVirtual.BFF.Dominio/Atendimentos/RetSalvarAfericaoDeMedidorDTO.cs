/*
 * Response with an int Protocolo and an optional decimal Valor.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetSalvarAfericaoDeMedidorDTO
    {
        public int Protocolo { get; set; }
        public decimal? Valor { get; set; }
    }
}
