/*
 * Mapped row that names an entry within a municipality code, keyed by an application-assigned
 * Codigo.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class Bairros
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Codigo { get; set; }
        public int CodigoMunicipio { get; set; }
        public string Nome { get; set; }
    }
}
