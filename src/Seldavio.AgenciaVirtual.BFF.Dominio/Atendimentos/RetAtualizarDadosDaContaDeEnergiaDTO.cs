/*
 * The result of a bill-data update, carrying only the request's Protocolo.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetAtualizarDadosDaContaDeEnergiaDTO
    {
        public int Protocolo { get; set; }
    }
}
