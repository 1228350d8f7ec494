/*
 * Request for the invoices of one Uc code in a given year.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class RecuperarFaturasPorAnoDTO
    {
        public long CodigoUc { get; set; }
        public int Ano { get; set; }
    }
}
