/*
 * Mapped document description scoped to a region and, optionally, to a bairro code.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class DocsIntegracao
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Codigo { get; set; }
        public int CodigoRegiao { get; set; }
        /// <summary>
        /// Nullable, so a row may carry no bairro code.
        /// </summary>
        public int? CodigoBairro { get; set; }
        public string Descricao { get; set; }
    }
}
