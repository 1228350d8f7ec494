/*
 * Pairs a Uc code with an e-mail, the same shape as SalvarUcEnvioDigitalDTO.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class UcEnvioDigitalDTO
    {
        public long CodigoUc { get; set; }
        public string Email { get; set; }
    }
}
