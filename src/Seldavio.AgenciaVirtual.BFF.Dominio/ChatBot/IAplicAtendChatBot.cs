/*
 * Contract for chatbot operations, almost all keyed by a long Uc code. Lookup methods return DTOs,
 * and the Informar and Gerar methods return void. RecuperarUCsPeloFone yields DadosRecuperaUcFone
 * entries, each carrying both the CodigoUc and the CodigoConsumidor that RecuperarDadosDebitos and
 * RecuperarDadosTotalDebitos require.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot
{
    public interface IAplicAtendChatBot
    {
        List<DadosRecuperaUcFone> RecuperarUCsPeloFone(string fone);
        DadosUcChatBotDTO RecuperarDadosUC(long codigoUc);
        DadosDebitoChatBotDTO RecuperarDadosDebitos(long codigoUc, int codigoConsumidor);
        DadosCalendarioLeituraChatBotDTO RecuperaDadosInformarAutoLeitura(long codigoUc);
        DadosParaReligacaoChatBotDTO RecuperarDadosParaReligacao(long codigoUc);
        /// <summary>
        /// Needs both the Uc code and a specific fatura code, as RecuperarDadosPix does.
        /// </summary>
        DadosSegundaViaChatBotDTO RecuperarDadosSegundaVia(long codigoUc, int codigoFatura);
        void InformarFaltaEnergia(InformarFaltaEnergiaChatBotDTO dto);
        void InformarAutoLeitura(InformarAutoLeituraChatBotDTO dto);
        void InformarServicoIluminacaoPublica(InformarServicoIluminacaoPublicaChatBotDTO dto);
        void GerarReligacao(GerarReligacaoChatBotDTO dto);
        /// <summary>
        /// Takes a DTO that wraps only CodigoUc and returns a plain string.
        /// </summary>
        string RecuperarLinkPagtoFlexpag(RecuperarLinkPagtoFlexpagChatBotDTO dto);
        string RecuperarUltimaFaturaUc(long codigoUc);
        DadosTotalDebitosDTO RecuperarDadosTotalDebitos(long codigoUc, int codigoConsumidor);
        DadosPixDTO RecuperarDadosPix(long codigoUc, int codigoFatura);
    }
}
