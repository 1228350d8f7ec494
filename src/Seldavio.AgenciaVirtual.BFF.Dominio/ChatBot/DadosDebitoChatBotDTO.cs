/*
 * Reuses FaturasEmAbertoDTO's fatura list and total without additions.
 */
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot
{
    public class DadosDebitoChatBotDTO : FaturasEmAbertoDTO
    {
    }
}
