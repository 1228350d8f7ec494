/*
 * Contract for fatura printing and retrieval. Methods keyed by Uc code build open, paid and
 * second-copy data, while methods keyed by fatura code return summaries, Pix data and XmlNf3e
 * bytes. Several methods return strings from Uc and fatura codes or from decoded tokens, and the
 * digital-delivery methods pass UcEnvioDigitalDTO in and out.
 */
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicImprimirFaturas
    {
        /// <summary>
        /// Returns the bare list, while MontaDadosFaturasEmAberto wraps the same element type
        /// together with a ValorTotal.
        /// </summary>
        List<ListaFaturasImpressaoDTO> MontaDadosFaturasEmAberto2ViaRapida(long codigoUc);
        FaturasEmAbertoDTO MontaDadosFaturasEmAberto(long codigoUc);
        ListaFaturasImpressaoDTO RecuperarUltimaFaturaPaga(long codigoUc);
        DadosRetornoUltimaFaturaUc RecuperarResumoUltimaFaturaUc(long codigoUc);
        DadosRetornoFatura RecuperarResumoFatura(int codigoFatura);
        /// <summary>
        /// The bool and the nullable tipoDoc are extra inputs beyond the Uc and fatura codes, which
        /// PdfFatura alone takes.
        /// </summary>
        string GerarLinkPdfFatura(long codigoUc, int codigoFatura, bool gerarAtendimento, int? tipoDoc);
        byte[] RecuperaXmlNf3e(int codigoFatura);
        DadosRecuperarPixFaturaDTO RecuperarPixFatura(int codigoFatura);
        FaturaResumidaAgenciaMobileDTO RecuperarDadosFaturaMobile(int codigoFatura);
        string ValidarTokenDecodeUc2ViaFatura(string tokenDecode);
        List<Dados2ViaFaturaVencimentoELinkPdfDTO> Recuperar2ViaFaturaVencimentoELinkPdf(long codigoUc);
        RetTokenUcEFaturaDTO ValidarTokenDecodeUcEFaturaPdfFatura(string tokenDecode);
        string PdfFatura(long codigoUc, int codigoFatura);
        string RecuperarLinkPagtoFlexpag(long codigoUc);
        /// <summary>
        /// Returns an int, while RecuperarDadosUcEnvioDigital takes the same UcEnvioDigitalDTO type
        /// and returns that type.
        /// </summary>
        int VerificaSePossuiEnvioDigital(UcEnvioDigitalDTO dto);
        void SalvarUcEnvioDigital(SalvarUcEnvioDigitalDTO dto);
        UcEnvioDigitalDTO RecuperarDadosUcEnvioDigital(UcEnvioDigitalDTO dto);
    }
}
