/*
 * Identifies by Id the agreement to reactivate through IAplicConveniosUc.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class ReativarConvenioDTO
    {
        public int Id { get; set; }
    }
}
