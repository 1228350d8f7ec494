/*
 * Login and Senha pair that IAplicUsuarios takes in both Autenticar and AutenticarApp.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio
{
    public class AutenticarDTO
    {
        public string Login { get; set; }
        public string Senha { get; set; }
    }
}
