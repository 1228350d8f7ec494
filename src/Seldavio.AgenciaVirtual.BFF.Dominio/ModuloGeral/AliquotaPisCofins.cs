/*
 * Monthly rate row keyed by a DateOnly Mes that the application must supply, so each month holds
 * one Pis and Cofins pair.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class AliquotaPisCofins
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public DateOnly Mes { get; set; }
        public decimal Pis { get; set; }
        public decimal Cofins { get; set; }
    }
}
