/*
 * Pairs a CodigoUcGeradora with another Uc code and a decimal Percentual; UcTrMicrogeracao carries
 * lists of these.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class MicrogeracaoRateio
    {
        public int Id { get; set; }
        public long CodigoUcGeradora { get; set; }
        public long CodigoUc { get; set; }
        public decimal Percentual { get; set; }
    }
}
