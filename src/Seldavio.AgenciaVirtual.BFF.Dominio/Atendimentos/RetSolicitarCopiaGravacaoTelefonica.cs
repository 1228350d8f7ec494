/*
 * Response that carries only an int Protocolo.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetSolicitarCopiaGravacaoTelefonica
    {
        public int Protocolo { get; set; }
    }
}
