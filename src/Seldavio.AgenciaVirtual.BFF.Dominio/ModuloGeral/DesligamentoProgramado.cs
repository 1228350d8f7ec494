/*
 * Scheduled outage row scoped by municipality, bairro and rua codes, with a reason.
 */
using System;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class DesligamentoProgramado
    {
        public int Id { get; set; }
        public int CodigoMunicipio { get; set; }
        public int CodigoBairro { get; set; }
        public int CodigoRua { get; set; }
        /// <summary>
        /// Both bounds are DateTime values that include a time of day, unlike the DateOnly fields
        /// elsewhere.
        /// </summary>
        public DateTime Inicio { get; set; }
        public DateTime Fim { get; set; }
        public string Motivo { get; set; }
    }
}
