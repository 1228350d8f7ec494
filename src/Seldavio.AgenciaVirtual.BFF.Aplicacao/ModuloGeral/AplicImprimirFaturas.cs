/*
 * Serves the data and links used to print or pay invoices. Most reads are built from the
 * ExtensaoFatura queries. Link handling goes two ways. PdfFatura and
 * Recuperar2ViaFaturaVencimentoELinkPdf build report URLs from configuration. ValidarToken checks
 * incoming link tokens, signed with HMAC-SHA256 using the LinkFatura:Chave setting, before their
 * UC and invoice codes are used. The digital-delivery methods read and write EmailEnvioDigital on
 * the UC entity.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Extensions.Configuration;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicImprimirFaturas : IAplicImprimirFaturas
    {
        private readonly AgenciaVirtualContexto _contexto;
        private readonly IConfiguration _configuracao;

        public AplicImprimirFaturas(AgenciaVirtualContexto contexto, IConfiguration configuracao)
        {
            _contexto = contexto;
            _configuracao = configuracao;
        }

        public List<ListaFaturasImpressaoDTO> MontaDadosFaturasEmAberto2ViaRapida(long codigoUc)
        {
            return _contexto.DadosFaturasEmAberto(codigoUc).Faturas;
        }

        public FaturasEmAbertoDTO MontaDadosFaturasEmAberto(long codigoUc)
        {
            return _contexto.DadosFaturasEmAberto(codigoUc);
        }

        public ListaFaturasImpressaoDTO RecuperarUltimaFaturaPaga(long codigoUc)
        {
            // FaturasDaUc sorts newest first, so this is the paid invoice with the latest
            // reference; it returns null when nothing has been paid.
            return _contexto.FaturasDaUc(codigoUc).Where(f => f.DataPagamento != null).Dados<ListaFaturasImpressaoDTO>().FirstOrDefault();
        }

        public DadosRetornoUltimaFaturaUc RecuperarResumoUltimaFaturaUc(long codigoUc)
        {
            // Throws when the UC has no invoices, before the open totals are counted.
            var retorno = _contexto.FaturasDaUc(codigoUc).Primeira<DadosRetornoUltimaFaturaUc>();
            var abertas = _contexto.FaturasEmAberto(codigoUc);
            // Count and Sum run as two separate queries over the same open-invoice filter.
            retorno.QuantidadeFaturasEmAberto = abertas.Count();
            retorno.ValorEmAberto = abertas.Sum(f => f.Valor);
            return retorno;
        }

        public DadosRetornoFatura RecuperarResumoFatura(int codigoFatura)
        {
            return _contexto.FaturaDeCodigo(codigoFatura).Primeira<DadosRetornoFatura>();
        }

        public string GerarLinkPdfFatura(long codigoUc, int codigoFatura, bool gerarAtendimento, int? tipoDoc)
        {
            // The invoice is checked before anything else, so an unknown invoice throws without
            // recording an atendimento.
            var link = PdfFatura(codigoUc, codigoFatura);

            if (gerarAtendimento)
            {
                // The note reads, for example, "Fatura 7" or "Fatura 7, tipo de documento 2" when
                // tipoDoc is given.
                _contexto.RegistrarAtendimento(CodigoTipoServico.SegundaViaFatura, codigoUc, null, $"Fatura {codigoFatura}" + (tipoDoc == null ? "" : $", tipo de documento {tipoDoc}"));
            }

            return link;
        }

        public byte[] RecuperaXmlNf3e(int codigoFatura)
        {
            // Throws when the invoice is not among the caller's UCs or has no stored XML. The text
            // is returned as UTF-8 bytes.
            var xml = _contexto.FaturaDeCodigo(codigoFatura).Select(f => f.XmlNf3e).FirstOrDefault() ?? throw new Exception("XML da NF3e não encontrado.");
            return Encoding.UTF8.GetBytes(xml);
        }

        public DadosRecuperarPixFaturaDTO RecuperarPixFatura(int codigoFatura)
        {
            return _contexto.FaturaDeCodigo(codigoFatura).Primeira<DadosRecuperarPixFaturaDTO>();
        }

        public FaturaResumidaAgenciaMobileDTO RecuperarDadosFaturaMobile(int codigoFatura)
        {
            return _contexto.FaturaDeCodigo(codigoFatura).Primeira<FaturaResumidaAgenciaMobileDTO>();
        }

        public string ValidarTokenDecodeUc2ViaFatura(string tokenDecode)
        {
            // A one-field token has the form "<uc>:<signature>", and only the UC part is returned.
            return ValidarToken(tokenDecode, 1)[0];
        }

        public List<Dados2ViaFaturaVencimentoELinkPdfDTO> Recuperar2ViaFaturaVencimentoELinkPdf(long codigoUc)
        {
            var faturas = _contexto.FaturasEmAberto(codigoUc).Dados<Dados2ViaFaturaVencimentoELinkPdfDTO>().ToList();
            // Each open invoice gets its own report link built from the same UC code.
            faturas.ForEach(f => f.LinkPdf = _configuracao.LinkPdfFatura(codigoUc, f.CodigoFatura));
            return faturas;
        }

        public RetTokenUcEFaturaDTO ValidarTokenDecodeUcEFaturaPdfFatura(string tokenDecode)
        {
            var partes = ValidarToken(tokenDecode, 2);
            // Parts that are not numeric make long.Parse or int.Parse throw after the signature
            // has already matched.
            return new RetTokenUcEFaturaDTO { CodigoUc = long.Parse(partes[0]), CodigoFatura = int.Parse(partes[1]) };
        }

        public string PdfFatura(long codigoUc, int codigoFatura)
        {
            // Makes sure the invoice belongs to this UC before a link is built from the two codes.
            if (!_contexto.FaturasDaUc(codigoUc).Any(f => f.Codigo == codigoFatura))
            {
                throw new Exception("Fatura não encontrada.");
            }

            return _configuracao.LinkPdfFatura(codigoUc, codigoFatura);
        }

        public string RecuperarLinkPagtoFlexpag(long codigoUc)
        {
            var abertas = _contexto.FaturasEmAberto(codigoUc).Select(f => new { f.Codigo, f.Valor }).ToList();

            if (!abertas.Any())
            {
                throw new Exception("Não há débitos em aberto para esta UC.");
            }

            var url = _contexto.Parametros().UrlPagtoFlexpag;
            // The total is formatted with two decimals and invariant culture, so 10.5 + 20 gives
            // "30.50", never "30,50".
            var valor = abertas.Sum(f => f.Valor).ToString("F2", CultureInfo.InvariantCulture);

            // Invoice codes are joined with commas, for example faturas=12,15.
            return $"{url}?codigoUc={codigoUc}&faturas={string.Join(",", abertas.Select(f => f.Codigo))}&valor={valor}";
        }

        public int VerificaSePossuiEnvioDigital(UcEnvioDigitalDTO dto)
        {
            // Returns 1 when the UC has a digital-delivery e-mail and 0 when it does not.
            return RecuperarDadosUcEnvioDigital(dto).Email == null ? 0 : 1;
        }

        public void SalvarUcEnvioDigital(SalvarUcEnvioDigitalDTO dto)
        {
            var email = dto.Email?.Trim().ToLowerInvariant();

            if (!AplicUsuarios.EmailValido(email))
            {
                throw new Exception("E-mail inválido.");
            }

            // The change is made on the entity returned by UcDeCodigo and written with
            // SaveChanges.
            _contexto.UcDeCodigo(dto.CodigoUc).EmailEnvioDigital = email;
            _contexto.SaveChanges();
        }

        public UcEnvioDigitalDTO RecuperarDadosUcEnvioDigital(UcEnvioDigitalDTO dto)
        {
            return new UcEnvioDigitalDTO { CodigoUc = dto.CodigoUc, Email = _contexto.UcDeCodigo(dto.CodigoUc).EmailEnvioDigital };
        }

        private string[] ValidarToken(string tokenDecode, int campos)
        {
            var partes = tokenDecode.Split(':');
            var chave = Encoding.UTF8.GetBytes(_configuracao["LinkFatura:Chave"]);

            // The token needs exactly campos + 1 parts separated by ':'. The last part must equal
            // the uppercase hex HMAC-SHA256 of the first campos parts joined by ':'. A wrong count
            // or a signature mismatch both throw "Link inválido.".
            if (partes.Length != campos + 1 || partes[campos] != Convert.ToHexString(HMACSHA256.HashData(chave, Encoding.UTF8.GetBytes(string.Join(":", partes.Take(campos))))))
            {
                throw new Exception("Link inválido.");
            }

            return partes;
        }
    }
}
