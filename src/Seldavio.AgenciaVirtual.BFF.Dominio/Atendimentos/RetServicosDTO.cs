/*
 * Flat record of one requested service, with its protocol, optional Uc code, dates, status and
 * result text.
 */
using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.Enums;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetServicosDTO
    {
        public int Protocolo { get; set; }
        public long? CodigoUc { get; set; }
        public string Servico { get; set; }
        public DateTime DataAbertura { get; set; }
        /// <summary>
        /// SituacaoAtendimento is numbered from 1, so an unset value is 0 and matches no named
        /// member.
        /// </summary>
        public SituacaoAtendimento Situacao { get; set; }
        public string Observacao { get; set; }
        public int? AtendimentoPai { get; set; }
        public string Resultado { get; set; }
        /// <summary>
        /// Nullable while no conclusion date exists, unlike DataAbertura, which always holds a
        /// value.
        /// </summary>
        public DateTime? DataConclusao { get; set; }
    }
}
