/*
 * Maps each DateOnly Mes, the non-generated key, to one CodigoBandeira, so a month holds at most
 * one bandeira.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class BandeiraTarifariaMensal
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public DateOnly Mes { get; set; }
        public int CodigoBandeira { get; set; }
    }
}
