/*
 * Holds the MicrogeracaoMensal list returned by BuscaDadosHistoricoGeracao.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class RetornoDadosHistoricoGeracaoCanais
    {
        public List<MicrogeracaoMensal> Geracao { get; set; }
    }
}
