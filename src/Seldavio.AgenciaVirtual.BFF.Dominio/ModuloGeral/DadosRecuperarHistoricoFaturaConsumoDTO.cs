/*
 * History point with the reference month, kWh consumption and billed decimal value, without any
 * fatura identifiers.
 */
using System;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class DadosRecuperarHistoricoFaturaConsumoDTO
    {
        public DateOnly Referencia { get; set; }
        public int ConsumoKwh { get; set; }
        public decimal Valor { get; set; }
    }
}
