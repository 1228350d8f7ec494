/*
 * Mapped rate row giving a decimal Percentual per class code, keyed by a Codigo that the database
 * does not generate.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class AliquotaIcms
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Codigo { get; set; }
        public int CodigoClasse { get; set; }
        public decimal Percentual { get; set; }
    }
}
