/*
 * Monthly record for one Uc, with injected energy and credits in whole kWh at a reference date;
 * generation-history results return lists of it.
 */
using System;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class MicrogeracaoMensal
    {
        public int Id { get; set; }
        public long CodigoUc { get; set; }
        public DateOnly Referencia { get; set; }
        public int EnergiaInjetadaKwh { get; set; }
        public int CreditosKwh { get; set; }
    }
}
