/*
 * Registration input with name, Inscricao, email, phone and password strings, which CriarUsuario
 * consumes.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio
{
    public class InserirUsuarioDTO
    {
        public string Nome { get; set; }
        public string Inscricao { get; set; }
        public string Email { get; set; }
        public string Telefone { get; set; }
        public string Senha { get; set; }
    }
}
