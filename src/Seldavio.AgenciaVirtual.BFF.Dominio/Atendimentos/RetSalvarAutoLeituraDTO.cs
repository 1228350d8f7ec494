/*
 * Response holding only an int Protocolo, which is 0 if it is never set.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetSalvarAutoLeituraDTO
    {
        public int Protocolo { get; set; }
    }
}
