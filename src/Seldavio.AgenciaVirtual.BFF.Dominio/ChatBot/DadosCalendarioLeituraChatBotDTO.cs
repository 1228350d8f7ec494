/*
 * Reuses RetDadosSalvarAutoLeituraDTO's last reading and date window without changes.
 */
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot
{
    public class DadosCalendarioLeituraChatBotDTO : RetDadosSalvarAutoLeituraDTO
    {
    }
}
