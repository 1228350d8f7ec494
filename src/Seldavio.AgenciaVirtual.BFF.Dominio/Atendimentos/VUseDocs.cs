/*
 * Mapped entity holding a document's Descricao and raw byte content, linked to a consumer code.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class VUseDocs
    {
        /// <summary>
        /// The database does not generate this key, so callers must set Codigo before an insert.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Codigo { get; set; }
        public int CodigoConsumidor { get; set; }
        public string Descricao { get; set; }
        public byte[] Conteudo { get; set; }
    }
}
