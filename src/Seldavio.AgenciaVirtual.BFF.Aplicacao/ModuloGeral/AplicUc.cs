/*
 * Answers queries about a consumer unit and its consumer: the owner data read through the context,
 * whether the unit's measurement type is "QH", and the consumer's unpaid invoices.
 */
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicUc : IAplicUc
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicUc(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public DadosUcConsumidor BuscarProprietarioUC(long codigoUc)
        {
            return _contexto.DadosUcConsumidor<DadosUcConsumidor>(codigoUc);
        }

        public bool VerificaTipoMedQh(long codigoUc)
        {
            // This is an exact match on "QH". An unknown unit code yields false rather than an
            // error.
            return _contexto.Uc.Any(u => u.Codigo == codigoUc && u.TipoMedicao == "QH");
        }

        public FaturasEmAbertoDTO BuscaAvisosComFaturasAbertas(int codigoConsumidor)
        {
            // An invoice counts as unpaid when DataPagamento is null. Invoices of every unit of
            // the consumer are included, earliest due date first, and DadosFaturasEmAberto shapes
            // them into the result.
            return _contexto.Fatura
                .Where(f => f.DataPagamento == null && _contexto.Uc.Any(u => u.Codigo == f.CodigoUc && u.CodigoConsumidor == codigoConsumidor))
                .OrderBy(f => f.DataVencimento)
                .DadosFaturasEmAberto();
        }
    }
}
