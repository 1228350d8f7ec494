using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicImprimirFaturas : IAplicImprimirFaturas
    {
        public List<ListaFaturasImpressaoDTO> MontaDadosFaturasEmAberto2ViaRapida(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public FaturasEmAbertoDTO MontaDadosFaturasEmAberto(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public ListaFaturasImpressaoDTO RecuperarUltimaFaturaPaga(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public DadosRetornoUltimaFaturaUc RecuperarResumoUltimaFaturaUc(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public DadosRetornoFatura RecuperarResumoFatura(int codigoFatura)
        {
            throw new NotImplementedException();
        }

        public string GerarLinkPdfFatura(long codigoUc, int codigoFatura, bool gerarAtendimento, int? tipoDoc)
        {
            throw new NotImplementedException();
        }

        public byte[] RecuperaXmlNf3e(int codigoFatura)
        {
            throw new NotImplementedException();
        }

        public DadosRecuperarPixFaturaDTO RecuperarPixFatura(int codigoFatura)
        {
            throw new NotImplementedException();
        }

        public FaturaResumidaAgenciaMobileDTO RecuperarDadosFaturaMobile(int codigoFatura)
        {
            throw new NotImplementedException();
        }

        public string ValidarTokenDecodeUc2ViaFatura(string tokenDecode)
        {
            throw new NotImplementedException();
        }

        public List<Dados2ViaFaturaVencimentoELinkPdfDTO> Recuperar2ViaFaturaVencimentoELinkPdf(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public RetTokenUcEFaturaDTO ValidarTokenDecodeUcEFaturaPdfFatura(string tokenDecode)
        {
            throw new NotImplementedException();
        }

        public string PdfFatura(long codigoUc, int codigoFatura)
        {
            throw new NotImplementedException();
        }

        public string RecuperarLinkPagtoFlexpag(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public int VerificaSePossuiEnvioDigital(UcEnvioDigitalDTO dto)
        {
            throw new NotImplementedException();
        }

        public void SalvarUcEnvioDigital(SalvarUcEnvioDigitalDTO dto)
        {
            throw new NotImplementedException();
        }

        public UcEnvioDigitalDTO RecuperarDadosUcEnvioDigital(UcEnvioDigitalDTO dto)
        {
            throw new NotImplementedException();
        }
    }
}
