/*
 * Wraps a list of RetServicosDTO records under Solicitacoes; the list is null until it is
 * assigned.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetDadosMsgRemocaoPostesAvDTO
    {
        public List<RetServicosDTO> Solicitacoes { get; set; }
    }
}
