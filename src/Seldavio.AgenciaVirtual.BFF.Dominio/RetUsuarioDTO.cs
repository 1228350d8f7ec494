/*
 * User data for replies: id, name, e-mail, Inscricao, phone, active flag and a privacy-acceptance
 * time that may be null. It leaves out the password hash and the verification fields that Usuario
 * keeps.
 */
using System;

namespace Seldavio.AgenciaVirtual.BFF.Dominio
{
    public class RetUsuarioDTO
    {
        public Guid Id { get; set; }
        public string Nome { get; set; }
        public string Email { get; set; }
        public string Inscricao { get; set; }
        public string Telefone { get; set; }
        public bool Ativo { get; set; }
        public DateTime? DataAceitePoliticaPrivacidade { get; set; }
    }
}
