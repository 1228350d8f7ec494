/*
 * Mapped fatura row keyed by an application-assigned Codigo; DadosFaturaDTO mirrors it except for
 * XmlNf3e.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class Fatura
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Codigo { get; set; }
        public long CodigoUc { get; set; }
        public DateOnly Referencia { get; set; }
        public DateOnly DataEmissao { get; set; }
        public DateOnly DataVencimento { get; set; }
        /// <summary>
        /// Nullable, while the other three dates are required DateOnly values.
        /// </summary>
        public DateOnly? DataPagamento { get; set; }
        public decimal Valor { get; set; }
        public int ConsumoKwh { get; set; }
        public string CodigoBarras { get; set; }
        public string LinhaDigitavel { get; set; }
        public string Pix { get; set; }
        /// <summary>
        /// Stored here as a string, while IAplicImprimirFaturas.RecuperaXmlNf3e returns a byte
        /// array.
        /// </summary>
        public string XmlNf3e { get; set; }
        public decimal ValorIcms { get; set; }
        public decimal ValorPis { get; set; }
        public decimal ValorCofins { get; set; }
    }
}
