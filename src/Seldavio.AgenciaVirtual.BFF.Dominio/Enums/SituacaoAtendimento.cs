/*
 * Service status enum numbered 1 to 4, so 0 has no name. The Description attributes hold display
 * text with accents and spaces, which differs from the member names.
 */
using System.ComponentModel;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Enums
{
    public enum SituacaoAtendimento
    {
        [Description("Aberto")]
        Aberto = 1,
        [Description("Em andamento")]
        EmAndamento = 2,
        [Description("Concluído")]
        Concluido = 3,
        [Description("Cancelado")]
        Cancelado = 4
    }
}
