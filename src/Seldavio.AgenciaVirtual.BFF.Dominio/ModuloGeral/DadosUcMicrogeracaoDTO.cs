/*
 * Mapped record of a Uc's power, source, connection date and kWh credit balance.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class DadosUcMicrogeracaoDTO
    {
        /// <summary>
        /// CodigoUc is the non-generated key, so each Uc appears at most once.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long CodigoUc { get; set; }
        public decimal PotenciaKw { get; set; }
        public string Fonte { get; set; }
        public DateOnly DataConexao { get; set; }
        public int SaldoCreditosKwh { get; set; }
    }
}
