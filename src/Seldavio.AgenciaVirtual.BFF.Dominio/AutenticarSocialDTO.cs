/*
 * Wraps a single Token string, which is passed to IAplicUsuarios.AutenticarSocial.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio
{
    public class AutenticarSocialDTO
    {
        public string Token { get; set; }
    }
}
