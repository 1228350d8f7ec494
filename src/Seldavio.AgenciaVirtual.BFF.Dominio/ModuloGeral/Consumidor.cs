/*
 * Mapped consumer row with name, Inscricao, email and phone, keyed by Codigo.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class Consumidor
    {
        /// <summary>
        /// The database does not generate this key, so every insert must supply a unique Codigo.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public string Inscricao { get; set; }
        public string Email { get; set; }
        public string Telefone { get; set; }
    }
}
