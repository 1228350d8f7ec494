/*
 * The contract for listing a unit's agreements and for cancelling or reactivating one by its Id.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public interface IAplicConveniosUc
    {
        List<ConvenioDTO> RecuperarConvenios(long codigoUc);
        void CancelarConvenio(CancelarConvenioDTO dto);
        void ReativarConvenio(ReativarConvenioDTO dto);
    }
}
