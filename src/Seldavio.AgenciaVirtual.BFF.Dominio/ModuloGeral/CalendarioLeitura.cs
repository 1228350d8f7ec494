/*
 * Reading date per billing group code, identified by a plain int Id.
 */
using System;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class CalendarioLeitura
    {
        public int Id { get; set; }
        public int CodigoGrupoFaturamento { get; set; }
        public DateOnly DataLeitura { get; set; }
    }
}
