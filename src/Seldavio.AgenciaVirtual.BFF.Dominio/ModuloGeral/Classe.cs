/*
 * Mapped lookup of Descricao by Codigo; the key is not database-generated, so every insert must
 * set it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class Classe
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Codigo { get; set; }
        public string Descricao { get; set; }
    }
}
