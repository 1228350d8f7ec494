/*
 * Contract for fatura queries, most of them keyed by a long Uc code. Single-fatura detail takes an
 * int fatura code instead, and the per-year listing and the tax informative take DTOs. The
 * year-based variants limit results by a quantAnos count.
 */
using System;
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicFatura
    {
        List<DadosRecuperarFaturasPorAnoDTO> RecuperarFaturasPorAno(RecuperarFaturasPorAnoDTO dto);
        List<int> RecuperarAnosComFatura(long codigoUc);
        List<DadosRecuperarHistoricoFaturaConsumoDTO> RecuperarHistoricoFaturaConsumo60Meses(long codigoUc);
        RetDadosInfoConsumoHistorico RecuperarDadosInfoConsumoHistorico(long codigoUc);
        RetDadosDetalheFatura RecuperaDetalhesFatura(int codigoFatura);
        /// <summary>
        /// Needs a DateTime for the last fatura's year and month alongside the Uc code.
        /// </summary>
        RetDadosDetalheFaturaCarrosselDTO RecuperaDetalhesFaturaCarrossel(long codigoUc, DateTime anoMesUltimaFatura);
        string InformativoImpostoDeRenda(InformativoImpostoDeRendaDTO dto);
        List<int> RecuperarAnosComImposto(long codigoUc);
        List<DadosRecuperarHistoricoFaturaConsumoDTO> RecuperarHistoricoFaturaConsumoPorAnos(long codigoUc, int quantAnos);
        /// <summary>
        /// Takes quantAnos before codigoUc, the reverse of RecuperarHistoricoFaturaConsumoPorAnos,
        /// so swapped arguments will not compile because a long cannot pass as an int.
        /// </summary>
        List<DadosRecuperarFaturasPorAnoDTO> RecuperarFaturasPorAnoMobile(int quantAnos, long codigoUc);
        FaturasEmAbertoDTO RecuperarFaturasAbertasMobile(long codigoUc);
    }
}
