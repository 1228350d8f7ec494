/*
 * The per-Uc counterpart of IndicadorConjunto: for one Uc code and reference date, it holds Dic
 * and Fic values and their limits.
 */
using System;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class IndicadorUc
    {
        public int Id { get; set; }
        public long CodigoUc { get; set; }
        public DateOnly Referencia { get; set; }
        public decimal Dic { get; set; }
        public decimal Fic { get; set; }
        public decimal LimiteDic { get; set; }
        public decimal LimiteFic { get; set; }
    }
}
