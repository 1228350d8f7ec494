/*
 * The filter for listing requested services. Every field is nullable, so a caller can leave any of
 * the unit, situation, start-date or end-date criteria unset.
 */
using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.Enums;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RecuperarServicosSolicitadosDTO
    {
        public long? CodigoUc { get; set; }
        public SituacaoAtendimento? Situacao { get; set; }
        public DateTime? DataInicial { get; set; }
        public DateTime? DataFinal { get; set; }
    }
}
