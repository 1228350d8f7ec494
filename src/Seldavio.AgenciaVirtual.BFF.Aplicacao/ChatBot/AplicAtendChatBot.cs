using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ChatBot
{
    public class AplicAtendChatBot : IAplicAtendChatBot
    {
        public List<DadosRecuperaUcFone> RecuperarUCsPeloFone(string fone)
        {
            throw new NotImplementedException();
        }

        public DadosUcChatBotDTO RecuperarDadosUC(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public DadosDebitoChatBotDTO RecuperarDadosDebitos(long codigoUc, int codigoConsumidor)
        {
            throw new NotImplementedException();
        }

        public DadosCalendarioLeituraChatBotDTO RecuperaDadosInformarAutoLeitura(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public DadosParaReligacaoChatBotDTO RecuperarDadosParaReligacao(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public DadosSegundaViaChatBotDTO RecuperarDadosSegundaVia(long codigoUc, int codigoFatura)
        {
            throw new NotImplementedException();
        }

        public void InformarFaltaEnergia(InformarFaltaEnergiaChatBotDTO dto)
        {
            throw new NotImplementedException();
        }

        public void InformarAutoLeitura(InformarAutoLeituraChatBotDTO dto)
        {
            throw new NotImplementedException();
        }

        public void InformarServicoIluminacaoPublica(InformarServicoIluminacaoPublicaChatBotDTO dto)
        {
            throw new NotImplementedException();
        }

        public void GerarReligacao(GerarReligacaoChatBotDTO dto)
        {
            throw new NotImplementedException();
        }

        public string RecuperarLinkPagtoFlexpag(RecuperarLinkPagtoFlexpagChatBotDTO dto)
        {
            throw new NotImplementedException();
        }

        public string RecuperarUltimaFaturaUc(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public DadosTotalDebitosDTO RecuperarDadosTotalDebitos(long codigoUc, int codigoConsumidor)
        {
            throw new NotImplementedException();
        }

        public DadosPixDTO RecuperarDadosPix(long codigoUc, int codigoFatura)
        {
            throw new NotImplementedException();
        }
    }
}
