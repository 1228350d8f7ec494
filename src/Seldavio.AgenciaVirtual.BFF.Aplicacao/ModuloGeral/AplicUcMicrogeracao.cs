/*
 * Serves microgeneration data for a consumer unit: its registration, the monthly generation
 * history, the split of generation among receiving units, and a report link for one period.
 * RecuperarNovaTrocaMicrogeracao and SalvarTrocaMicrogeracao first call BuscarDadosUcMicrogeracao,
 * which throws for a unit without a microgeneration record. The private Geracao and Rateio helpers
 * return unexecuted queries that the public methods refine. The history methods cover the last
 * Meses months.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Configuration;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicUcMicrogeracao : IAplicUcMicrogeracao
    {
        /// <summary>
        /// This window length is shared by the generation history and the consumption history, so
        /// both series span the same months.
        /// </summary>
        private const int Meses = 12;
        private readonly AgenciaVirtualContexto _contexto;
        private readonly IConfiguration _configuracao;

        public AplicUcMicrogeracao(AgenciaVirtualContexto contexto, IConfiguration configuracao)
        {
            _contexto = contexto;
            _configuracao = configuracao;
        }

        public DadosUcMicrogeracaoDTO BuscarDadosUcMicrogeracao(long codigoUc)
        {
            // Find looks the row up by primary key, so codigoUc must be the key of UcMicrogeracao.
            return _contexto.UcMicrogeracao.Find(codigoUc) ?? throw new Exception("A UC não possui microgeração.");
        }

        public RetornoDadosHistoricoGeracaoCanais BuscaDadosHistoricoGeracao(long codigoUc)
        {
            return new RetornoDadosHistoricoGeracaoCanais { Geracao = HistoricoGeracao(codigoUc) };
        }

        public DadosRecuperarNovoUcTrMicrogerecaoDTO RecuperarNovaTrocaMicrogeracao(long codigoUc)
        {
            // This call is made only for its exception; the returned data is discarded.
            BuscarDadosUcMicrogeracao(codigoUc);

            return new DadosRecuperarNovoUcTrMicrogerecaoDTO { CodigoUc = codigoUc, Rateio = Rateio(codigoUc).OrderBy(r => r.CodigoUc).ToList() };
        }

        public void SalvarTrocaMicrogeracao(UcTrMicrogeracao dto)
        {
            BuscarDadosUcMicrogeracao(dto.CodigoUc);
            // A null Rateio makes the sum null, which differs from 100 and throws, and an empty
            // list sums to 0 and throws too. For example, 60 plus 40 passes, while 60 plus 30
            // throws.
            if (dto.Rateio?.Sum(r => r.Percentual) != 100)
            {
                throw new Exception("A soma dos percentuais do rateio deve ser 100%.");
            }

            // The existing split is replaced wholesale. Old rows are removed and the new ones
            // added, and the single SaveChanges below commits both together.
            _contexto.MicrogeracaoRateio.RemoveRange(Rateio(dto.CodigoUc));
            foreach (var rateio in dto.Rateio)
            {
                // Resetting Id makes every row an insert rather than a reuse of a sent key. The
                // generating unit is set to dto.CodigoUc whatever each row carried.
                rateio.Id = 0;
                rateio.CodigoUcGeradora = dto.CodigoUc;
            }
            _contexto.MicrogeracaoRateio.AddRange(dto.Rateio);
            _contexto.SaveChanges();
        }

        public RetDadosInformativoMicrogeracaoDTO DadosInformativoMicrogeracao(long codigoUc)
        {
            // Lists every period that has generation data, newest first, without the Meses window.
            return new RetDadosInformativoMicrogeracaoDTO { Periodos = Geracao(codigoUc).Select(g => g.Referencia).OrderByDescending(r => r).ToList() };
        }

        public string InformativoMicrogeracao(InformativoMicrogeracaoDTO dto)
        {
            if (!Geracao(dto.CodigoUc).Any(g => g.Referencia == dto.Periodo))
            {
                throw new Exception("Não há dados de microgeração no período informado.");
            }

            // The period is checked to exist first, then formatted as yyyy-MM in the report link's
            // query string.
            return _configuracao.LinkRelatorio("InformativoMicrogeracao", $"codigoUc={dto.CodigoUc}&periodo={dto.Periodo:yyyy-MM}");
        }

        public RetornoDadosHistoricoGeracaoConsumoCanais BuscaDadosHistoricoGeracaoConsumo(long codigoUc)
        {
            return new RetornoDadosHistoricoGeracaoConsumoCanais { Geracao = HistoricoGeracao(codigoUc), Consumo = _contexto.HistoricoConsumo(codigoUc, Meses) };
        }

        private IQueryable<MicrogeracaoMensal> Geracao(long codigoUc)
        {
            return _contexto.MicrogeracaoMensal.Where(g => g.CodigoUc == codigoUc);
        }

        private List<MicrogeracaoMensal> HistoricoGeracao(long codigoUc)
        {
            // InicioDosMeses gives the start of the Meses-month window, and only references on or
            // after it are kept, in ascending order.
            var inicio = ExtensaoFatura.InicioDosMeses(Meses);

            return Geracao(codigoUc).Where(g => g.Referencia >= inicio).OrderBy(g => g.Referencia).ToList();
        }

        private IQueryable<MicrogeracaoRateio> Rateio(long codigoUc)
        {
            return _contexto.MicrogeracaoRateio.Where(r => r.CodigoUcGeradora == codigoUc);
        }
    }
}
