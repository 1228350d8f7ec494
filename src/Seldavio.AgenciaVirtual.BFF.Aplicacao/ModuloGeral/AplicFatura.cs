/*
 * Invoice queries for the UC screens, built mostly on the ExtensaoFatura helpers. Detail methods
 * load one invoice through Primeira and then attach its line items. The history methods pass month
 * counts to HistoricoConsumo: 60 months, 12 months, or quantAnos * 12. The income-tax method
 * checks the paid years before building a report link from IConfiguration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Configuration;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicFatura : IAplicFatura
    {
        private readonly AgenciaVirtualContexto _contexto;
        private readonly IConfiguration _configuracao;

        public AplicFatura(AgenciaVirtualContexto contexto, IConfiguration configuracao)
        {
            _contexto = contexto;
            _configuracao = configuracao;
        }

        public List<DadosRecuperarFaturasPorAnoDTO> RecuperarFaturasPorAno(RecuperarFaturasPorAnoDTO dto)
        {
            return _contexto.FaturasDosAnos(dto.CodigoUc, dto.Ano, dto.Ano);
        }

        public List<int> RecuperarAnosComFatura(long codigoUc)
        {
            // Years come from Referencia, not from the payment date, and are returned newest first
            // without duplicates.
            return _contexto.FaturasDaUc(codigoUc).Select(f => f.Referencia.Year).Distinct().OrderByDescending(a => a).ToList();
        }

        public List<DadosRecuperarHistoricoFaturaConsumoDTO> RecuperarHistoricoFaturaConsumo60Meses(long codigoUc)
        {
            return _contexto.HistoricoConsumo(codigoUc, 60);
        }

        public RetDadosInfoConsumoHistorico RecuperarDadosInfoConsumoHistorico(long codigoUc)
        {
            return _contexto.InfoConsumo(codigoUc, 12);
        }

        public RetDadosDetalheFatura RecuperaDetalhesFatura(int codigoFatura)
        {
            return Detalhes<RetDadosDetalheFatura>(_contexto.FaturaDeCodigo(codigoFatura));
        }

        public RetDadosDetalheFaturaCarrosselDTO RecuperaDetalhesFaturaCarrossel(long codigoUc, DateTime anoMesUltimaFatura)
        {
            // fim is the first day of the month after anoMesUltimaFatura. For a date in some
            // month's middle, every invoice of that month or earlier passes the < fim filter.
            var fim = DateOnly.FromDateTime(anoMesUltimaFatura.AddDays(1 - anoMesUltimaFatura.Day).AddMonths(1));
            var faturas = _contexto.FaturasDaUc(codigoUc).Where(f => f.Referencia < fim);
            var retorno = Detalhes<RetDadosDetalheFaturaCarrosselDTO>(faturas);
            // faturas is still ordered newest first, so Skip(1) is the invoice just before the one
            // in retorno, or null if there is none.
            retorno.FaturaAnterior = faturas.Skip(1).Dados<DadosFaturaDTO>().FirstOrDefault();
            return retorno;
        }

        public string InformativoImpostoDeRenda(InformativoImpostoDeRendaDTO dto)
        {
            // Years are taken from DataPagamento, so the report is allowed only for a year in
            // which some invoice was paid.
            if (!RecuperarAnosComImposto(dto.CodigoUc).Contains(dto.Ano))
            {
                throw new Exception("Não há faturas pagas no ano informado.");
            }

            return _configuracao.LinkRelatorio("InformativoImpostoDeRenda", $"codigoUc={dto.CodigoUc}&ano={dto.Ano}");
        }

        public List<int> RecuperarAnosComImposto(long codigoUc)
        {
            return _contexto.FaturasDaUc(codigoUc).Where(f => f.DataPagamento != null).Select(f => f.DataPagamento.Value.Year).Distinct().OrderByDescending(a => a).ToList();
        }

        public List<DadosRecuperarHistoricoFaturaConsumoDTO> RecuperarHistoricoFaturaConsumoPorAnos(long codigoUc, int quantAnos)
        {
            return _contexto.HistoricoConsumo(codigoUc, quantAnos * 12);
        }

        public List<DadosRecuperarFaturasPorAnoDTO> RecuperarFaturasPorAnoMobile(int quantAnos, long codigoUc)
        {
            // quantAnos = 3 covers the current year and the two before it; quantAnos = 0 makes the
            // first year larger than the last, which gives an empty list.
            return _contexto.FaturasDosAnos(codigoUc, DateTime.Today.Year + 1 - quantAnos, DateTime.Today.Year);
        }

        public FaturasEmAbertoDTO RecuperarFaturasAbertasMobile(long codigoUc)
        {
            return _contexto.DadosFaturasEmAberto(codigoUc);
        }

        private T Detalhes<T>(IQueryable<Fatura> faturas) where T : RetDadosDetalheFatura, new()
        {
            // Primeira throws when no invoice matches, so the item query below always has a
            // CodigoFatura.
            var detalhe = faturas.Primeira<T>();
            // Items are ordered by Id so they keep the order in which they were stored.
            detalhe.Itens = _contexto.FaturaItem.Where(i => i.CodigoFatura == detalhe.CodigoFatura).OrderBy(i => i.Id).ToList();
            return detalhe;
        }
    }
}
