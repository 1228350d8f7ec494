/*
 * List of open faturas with a separate ValorTotal field that this type does not compute from the
 * list.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class FaturasEmAbertoDTO
    {
        public List<ListaFaturasImpressaoDTO> Faturas { get; set; }
        public decimal ValorTotal { get; set; }
    }
}
