/*
 * Result of the continuity-indicator query, with IndicadorConjunto rows and IndicadorUc rows in
 * two separate lists.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.IndicadoresContinuidade
{
    public class BuscarIndicadoresContinuidadeRetDTO
    {
        public List<IndicadorConjunto> Conjunto { get; set; }
        public List<IndicadorUc> Uc { get; set; }
    }
}
