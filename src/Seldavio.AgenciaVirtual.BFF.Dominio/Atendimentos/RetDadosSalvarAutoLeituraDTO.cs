/*
 * Carries the last Leitura together with an optional reading window given as start and end dates.
 */
using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetDadosSalvarAutoLeituraDTO
    {
        public Leitura UltimaLeitura { get; set; }
        /// <summary>
        /// Both bounds are nullable DateOnly values, so no time of day is stored and either bound
        /// can be absent.
        /// </summary>
        public DateOnly? InicioJanelaLeitura { get; set; }
        public DateOnly? FimJanelaLeitura { get; set; }
    }
}
