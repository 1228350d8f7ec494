/*
 * Subclass entity with a caller-assigned Codigo, linked to a class by CodigoClasse;
 * BuscarSubClasse returns lists of it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class SubClasse
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Codigo { get; set; }
        public int CodigoClasse { get; set; }
        public string Descricao { get; set; }
    }
}
