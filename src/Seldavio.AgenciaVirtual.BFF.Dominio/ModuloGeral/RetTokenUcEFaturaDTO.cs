/*
 * Pairs a long Uc code with an int invoice code.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class RetTokenUcEFaturaDTO
    {
        public long CodigoUc { get; set; }
        public int CodigoFatura { get; set; }
    }
}
