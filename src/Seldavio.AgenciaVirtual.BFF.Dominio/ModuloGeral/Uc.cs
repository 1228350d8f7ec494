/*
 * Uc entity keyed by a long Codigo that the database never generates, so inserts must set it. It
 * links the Uc to a consumer and to municipality, neighbourhood and street codes. It also holds
 * class and subclass, billing group and a conjunto code like the one IndicadorConjunto is keyed
 * by. Finally it carries the digital-delivery e-mail, meter number, a measurement-type string and
 * the Cortada flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class Uc
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long Codigo { get; set; }
        public int CodigoConsumidor { get; set; }
        public int CodigoMunicipio { get; set; }
        public int CodigoBairro { get; set; }
        public int CodigoRua { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public int CodigoClasse { get; set; }
        public int CodigoSubClasse { get; set; }
        public int CodigoGrupoFaturamento { get; set; }
        public string EmailEnvioDigital { get; set; }
        public string NumeroMedidor { get; set; }
        public string TipoMedicao { get; set; }
        public bool Cortada { get; set; }
        public int CodigoConjunto { get; set; }
    }
}
