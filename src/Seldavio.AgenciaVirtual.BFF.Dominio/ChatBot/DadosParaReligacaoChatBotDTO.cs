/*
 * Adds a Cortada flag to the inherited list of open faturas and their total.
 */
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot
{
    public class DadosParaReligacaoChatBotDTO : FaturasEmAbertoDTO
    {
        public bool Cortada { get; set; }
    }
}
