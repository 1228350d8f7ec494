/*
 * Extends the generation history with a consumption list; BuscaDadosHistoricoGeracaoConsumo
 * returns this type.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class RetornoDadosHistoricoGeracaoConsumoCanais : RetornoDadosHistoricoGeracaoCanais
    {
        public List<DadosRecuperarHistoricoFaturaConsumoDTO> Consumo { get; set; }
    }
}
