/*
 * Request pairing a long Uc code with an int year.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class InformativoImpostoDeRendaDTO
    {
        public long CodigoUc { get; set; }
        public int Ano { get; set; }
    }
}
