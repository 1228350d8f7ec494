/*
 * Pairs a Uc code with the e-mail address to be saved.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class SalvarUcEnvioDigitalDTO
    {
        public long CodigoUc { get; set; }
        public string Email { get; set; }
    }
}
