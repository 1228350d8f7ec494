/*
 * One reading for a Uc, with a timestamp, a decimal value and the AutoLeitura flag, mapped through
 * the Leitura DbSet.
 */
using System;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class Leitura
    {
        public int Id { get; set; }
        public long CodigoUc { get; set; }
        public DateTime Data { get; set; }
        public decimal Valor { get; set; }
        public bool AutoLeitura { get; set; }
    }
}
