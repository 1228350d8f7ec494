/*
 * User account entity keyed by a Guid and stored through the Usuario DbSet. Besides identity,
 * contact data and a password hash, it keeps a verification code and a password-reset token, each
 * with a nullable expiry. It also holds a pending new e-mail, the registration date and an
 * optional privacy-policy acceptance time.
 */
using System;

namespace Seldavio.AgenciaVirtual.BFF.Dominio
{
    public class Usuario
    {
        public Guid Id { get; set; }
        public string Nome { get; set; }
        public string Inscricao { get; set; }
        public string Email { get; set; }
        public string Telefone { get; set; }
        public string SenhaHash { get; set; }
        public bool Ativo { get; set; }
        public DateTime DataCadastro { get; set; }
        public string CodigoVerificacao { get; set; }
        public DateTime? ValidadeCodigoVerificacao { get; set; }
        public string EmailNovo { get; set; }
        public string TokenRedefinicaoSenha { get; set; }
        public DateTime? ValidadeTokenRedefinicaoSenha { get; set; }
        public DateTime? DataAceitePoliticaPrivacidade { get; set; }
    }
}
