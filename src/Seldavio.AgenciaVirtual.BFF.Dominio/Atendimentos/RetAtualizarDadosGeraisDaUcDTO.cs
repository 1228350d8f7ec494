/*
 * The result of a general unit-data update, carrying only the request's Protocolo.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetAtualizarDadosGeraisDaUcDTO
    {
        public int Protocolo { get; set; }
    }
}
