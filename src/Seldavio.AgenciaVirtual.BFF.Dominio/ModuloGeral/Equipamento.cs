/*
 * Mapped equipment catalog entry with a name, a group code, group text and an int Potencia.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class Equipamento
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public int CodigoGrupoEquipamento { get; set; }
        public string Grupo { get; set; }
        /// <summary>
        /// An integer, so fractional power values cannot be stored here.
        /// </summary>
        public int Potencia { get; set; }
    }
}
