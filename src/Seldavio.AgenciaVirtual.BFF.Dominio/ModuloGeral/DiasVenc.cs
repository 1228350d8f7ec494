/*
 * Mapped due-day option giving an int Dia per billing group code, keyed by an application-supplied
 * Codigo.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class DiasVenc
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Codigo { get; set; }
        public int CodigoGrupoFaturamento { get; set; }
        public int Dia { get; set; }
    }
}
