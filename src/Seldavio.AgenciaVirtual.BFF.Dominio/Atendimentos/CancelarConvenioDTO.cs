/*
 * Identifies by Id the agreement to cancel through IAplicConveniosUc.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class CancelarConvenioDTO
    {
        public int Id { get; set; }
    }
}
