/*
 * Wraps a list of RetServicosDTO under Servicos, the same element type that
 * RetDadosMsgRemocaoPostesAvDTO lists.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetServicosSolicitadosDTO
    {
        public List<RetServicosDTO> Servicos { get; set; }
    }
}
