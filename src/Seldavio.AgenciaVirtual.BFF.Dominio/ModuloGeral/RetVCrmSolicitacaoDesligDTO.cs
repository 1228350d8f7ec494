/*
 * Wraps the DesligamentoProgramado list returned by both IAplicVCrmSolicitacaoDeslig queries.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class RetVCrmSolicitacaoDesligDTO
    {
        public List<DesligamentoProgramado> Desligamentos { get; set; }
    }
}
