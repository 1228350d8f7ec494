/*
 * Mapped row with a Nome and a decimal ValorAdicional, keyed by an application-assigned Codigo.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class BandeiraTarifaria
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public decimal ValorAdicional { get; set; }
    }
}
