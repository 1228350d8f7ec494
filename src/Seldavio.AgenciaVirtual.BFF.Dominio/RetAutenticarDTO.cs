/*
 * Authentication reply with the user's Guid id, name and e-mail.
 */
using System;

namespace Seldavio.AgenciaVirtual.BFF.Dominio
{
    public class RetAutenticarDTO
    {
        public Guid Id { get; set; }
        public string Nome { get; set; }
        public string Email { get; set; }
    }
}
