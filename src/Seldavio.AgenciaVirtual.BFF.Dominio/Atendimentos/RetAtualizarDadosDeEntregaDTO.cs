/*
 * The result of a delivery-data update, carrying only the request's Protocolo.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetAtualizarDadosDeEntregaDTO
    {
        public int Protocolo { get; set; }
    }
}
