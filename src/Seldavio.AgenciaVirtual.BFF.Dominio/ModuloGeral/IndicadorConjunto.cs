/*
 * Holds, for one conjunto code and reference date, the Dec and Fec values beside their limits,
 * mapped through the IndicadorConjunto DbSet.
 */
using System;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class IndicadorConjunto
    {
        public int Id { get; set; }
        public int CodigoConjunto { get; set; }
        public DateOnly Referencia { get; set; }
        public decimal Dec { get; set; }
        public decimal Fec { get; set; }
        public decimal LimiteDec { get; set; }
        public decimal LimiteFec { get; set; }
    }
}
