/*
 * Extension methods on AgenciaVirtualContexto and IConfiguration that hold the shared invoice
 * (Fatura) queries and the report links used by the application classes. FaturasDaUc is the base
 * query: every per-UC query starts from it, so results come newest Referencia first unless
 * re-ordered. Dados<T> projects a Fatura query into any DTO derived from DadosFaturaDTO, and
 * Primeira<T> turns that projection into a single item or an exception. Queries stay IQueryable
 * until a method calls ToList, Count or FirstOrDefault.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Configuration;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao
{
    public static class ExtensaoFatura
    {
        /// <summary>
        /// Matches the code only among the UCs returned by DadosTokenHelper.Dados().Ucs, so an
        /// invoice of any other UC yields an empty query rather than an error.
        /// </summary>
        public static IQueryable<Fatura> FaturaDeCodigo(this AgenciaVirtualContexto contexto, int codigoFatura)
        {
            var ucs = DadosTokenHelper.Dados().Ucs;
            return contexto.Fatura.Where(f => f.Codigo == codigoFatura && ucs.Contains(f.CodigoUc));
        }

        /// <summary>
        /// Sorting newest first here is what lets callers take FirstOrDefault as "the latest
        /// invoice".
        /// </summary>
        public static IQueryable<Fatura> FaturasDaUc(this AgenciaVirtualContexto contexto, long codigoUc)
        {
            return contexto.Fatura.Where(f => f.CodigoUc == codigoUc).OrderByDescending(f => f.Referencia);
        }

        public static IQueryable<Fatura> FaturasEmAberto(this AgenciaVirtualContexto contexto, long codigoUc)
        {
            return contexto.FaturasDaUc(codigoUc).Where(f => f.DataPagamento == null);
        }

        public static List<DadosRecuperarFaturasPorAnoDTO> FaturasDosAnos(this AgenciaVirtualContexto contexto, long codigoUc, int primeiroAno, int ultimoAno)
        {
            // Both year bounds are inclusive, so primeiroAno == ultimoAno gives a single year.
            return contexto.FaturasDaUc(codigoUc).Where(f => f.Referencia.Year >= primeiroAno && f.Referencia.Year <= ultimoAno).Dados<DadosRecuperarFaturasPorAnoDTO>().ToList();
        }

        public static List<DadosRecuperarHistoricoFaturaConsumoDTO> HistoricoConsumo(this AgenciaVirtualContexto contexto, long codigoUc, int meses)
        {
            var inicio = InicioDosMeses(meses);

            return contexto.FaturasDaUc(codigoUc)
                .Where(f => f.Referencia >= inicio)
                .OrderBy(f => f.Referencia)
                .Select(f => new DadosRecuperarHistoricoFaturaConsumoDTO { Referencia = f.Referencia, ConsumoKwh = f.ConsumoKwh, Valor = f.Valor })
                .ToList();
        }

        /// <summary>
        /// Returns the first day of the month meses - 1 months before the current one. With meses =
        /// 12, the start is the first of the month eleven months back, so the current month is the
        /// twelfth.
        /// </summary>
        public static DateOnly InicioDosMeses(int meses)
        {
            return DateOnly.FromDateTime(DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(1 - meses));
        }

        public static RetDadosInfoConsumoHistorico InfoConsumo(this AgenciaVirtualContexto contexto, long codigoUc, int meses)
        {
            // DefaultIfEmpty puts one default value into an empty history, so Average, Max, Min
            // and Last below return that default instead of throwing on an empty list.
            var consumos = contexto.HistoricoConsumo(codigoUc, meses).Select(h => h.ConsumoKwh).DefaultIfEmpty().ToList();

            return new RetDadosInfoConsumoHistorico
            {
                MediaConsumo = Math.Round(consumos.Average(), 2),
                MaiorConsumo = consumos.Max(),
                MenorConsumo = consumos.Min(),
                ConsumoUltimaFatura = consumos.Last()
            };
        }

        public static FaturasEmAbertoDTO DadosFaturasEmAberto(this AgenciaVirtualContexto contexto, long codigoUc)
        {
            return contexto.FaturasEmAberto(codigoUc).DadosFaturasEmAberto();
        }

        public static FaturasEmAbertoDTO DadosFaturasEmAberto(this IQueryable<Fatura> abertas)
        {
            // The list is loaded once, so the total is summed in memory from the same rows that
            // are returned.
            var faturas = abertas.Dados<ListaFaturasImpressaoDTO>().ToList();
            return new FaturasEmAbertoDTO { Faturas = faturas, ValorTotal = faturas.Sum(f => f.Valor) };
        }

        public static IQueryable<T> Dados<T>(this IQueryable<Fatura> faturas) where T : DadosFaturaDTO, new()
        {
            return faturas.Select(f => new T
            {
                CodigoFatura = f.Codigo,
                CodigoUc = f.CodigoUc,
                Referencia = f.Referencia,
                DataEmissao = f.DataEmissao,
                DataVencimento = f.DataVencimento,
                DataPagamento = f.DataPagamento,
                Valor = f.Valor,
                ConsumoKwh = f.ConsumoKwh,
                CodigoBarras = f.CodigoBarras,
                LinhaDigitavel = f.LinhaDigitavel,
                Pix = f.Pix,
                ValorIcms = f.ValorIcms,
                ValorPis = f.ValorPis,
                ValorCofins = f.ValorCofins
            });
        }

        /// <summary>
        /// Returns the first row in the query's own order; for FaturasDaUc that is the latest
        /// reference. A generic exception is thrown when nothing matches.
        /// </summary>
        public static T Primeira<T>(this IQueryable<Fatura> faturas) where T : DadosFaturaDTO, new()
        {
            return faturas.Dados<T>().FirstOrDefault() ?? throw new Exception("Fatura não encontrada.");
        }

        public static string LinkRelatorio(this IConfiguration configuracao, string relatorio, string parametros)
        {
            // Joins the ServidorRelatorios:Url setting, the report name and the query string as
            // given. For example, "Fatura" with "codigoUc=5&codigoFatura=7" becomes
            // "<url>/Fatura?codigoUc=5&codigoFatura=7".
            return $"{configuracao["ServidorRelatorios:Url"]}/{relatorio}?{parametros}";
        }

        public static string LinkPdfFatura(this IConfiguration configuracao, long codigoUc, int codigoFatura, string relatorio = "Fatura")
        {
            return configuracao.LinkRelatorio(relatorio, $"codigoUc={codigoUc}&codigoFatura={codigoFatura}");
        }
    }
}
