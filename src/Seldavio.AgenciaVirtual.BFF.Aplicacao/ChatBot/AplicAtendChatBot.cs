/*
 * Answers chatbot requests by reading UC, consumer, debt, invoice and reading-calendar data, and
 * by registering attendances. Most of the work is delegated: IAplicServicos supplies the reading
 * window and saves self-readings and public lighting, IAplicInformarFaltaEnergia records outages,
 * and IAplicImprimirFaturas builds invoice links and PDFs. Debitos and FaturaDaUc fill generic
 * result types from the open-invoice and invoice queries.
 */
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ChatBot
{
    public class AplicAtendChatBot : IAplicAtendChatBot
    {
        private readonly AgenciaVirtualContexto _contexto;
        private readonly IAplicImprimirFaturas _aplicImprimirFaturas;
        private readonly IAplicServicos _aplicServicos;
        private readonly IAplicInformarFaltaEnergia _aplicInformarFaltaEnergia;

        public AplicAtendChatBot(AgenciaVirtualContexto contexto, IAplicImprimirFaturas aplicImprimirFaturas, IAplicServicos aplicServicos, IAplicInformarFaltaEnergia aplicInformarFaltaEnergia)
        {
            _contexto = contexto;
            _aplicImprimirFaturas = aplicImprimirFaturas;
            _aplicServicos = aplicServicos;
            _aplicInformarFaltaEnergia = aplicInformarFaltaEnergia;
        }

        public List<DadosRecuperaUcFone> RecuperarUCsPeloFone(string fone)
        {
            // Only the digits of the input are kept, so formatting in the phone number does not
            // change the lookup.
            var telefone = Documento.SomenteDigitos(fone);

            // Joins UCs with the consumers whose stored Telefone equals those digits. A consumer
            // with several UCs yields one row per UC, sorted by UC code.
            return _contexto.Uc
                .Join(_contexto.Consumidor.Where(c => c.Telefone == telefone), u => u.CodigoConsumidor, c => c.Codigo, (u, c) => new DadosRecuperaUcFone { CodigoUc = u.Codigo, CodigoConsumidor = c.Codigo, Nome = c.Nome, Inscricao = c.Inscricao })
                .OrderBy(d => d.CodigoUc)
                .ToList();
        }

        public DadosUcChatBotDTO RecuperarDadosUC(long codigoUc)
        {
            return _contexto.DadosUcConsumidor<DadosUcChatBotDTO>(codigoUc);
        }

        public DadosDebitoChatBotDTO RecuperarDadosDebitos(long codigoUc, int codigoConsumidor)
        {
            return Debitos<DadosDebitoChatBotDTO>(codigoUc);
        }

        public DadosCalendarioLeituraChatBotDTO RecuperaDadosInformarAutoLeitura(long codigoUc)
        {
            var dados = _aplicServicos.DadosSalvarAutoLeitura(codigoUc);

            return new DadosCalendarioLeituraChatBotDTO { UltimaLeitura = dados.UltimaLeitura, InicioJanelaLeitura = dados.InicioJanelaLeitura, FimJanelaLeitura = dados.FimJanelaLeitura };
        }

        public DadosParaReligacaoChatBotDTO RecuperarDadosParaReligacao(long codigoUc)
        {
            var dados = Debitos<DadosParaReligacaoChatBotDTO>(codigoUc);
            // Cortada is false both for a UC that is not cut and for a code that matches no UC.
            dados.Cortada = _contexto.Uc.Any(u => u.Codigo == codigoUc && u.Cortada);

            return dados;
        }

        public DadosSegundaViaChatBotDTO RecuperarDadosSegundaVia(long codigoUc, int codigoFatura)
        {
            var dados = FaturaDaUc<DadosSegundaViaChatBotDTO>(codigoUc, codigoFatura);
            dados.LinkPdf = _aplicImprimirFaturas.GerarLinkPdfFatura(codigoUc, codigoFatura, true, null);

            return dados;
        }

        public void InformarFaltaEnergia(InformarFaltaEnergiaChatBotDTO dto)
        {
            // Uses the same registration as the site, so an attendance with a protocol is created
            // even though this method returns nothing.
            _aplicInformarFaltaEnergia.InformarFaltaEnergia(dto);
        }

        public void InformarAutoLeitura(InformarAutoLeituraChatBotDTO dto)
        {
            // No photo is set, which RegistrarAtendimento tolerates because it skips null files;
            // the check against the last reading still applies.
            _aplicServicos.SalvarAutoLeitura(new SalvarAutoLeituraDTO { CodigoUc = dto.CodigoUc, Leitura = dto.Leitura });
        }

        public void InformarServicoIluminacaoPublica(InformarServicoIluminacaoPublicaChatBotDTO dto)
        {
            _aplicServicos.SalvarIluminacaoPublica(new SalvarIluminacaoPublicaDTO { CodigoUc = dto.CodigoUc, Telefone = dto.Telefone, Observacao = dto.Observacao });
        }

        public void GerarReligacao(GerarReligacaoChatBotDTO dto)
        {
            // Registers a reconnection attendance with no phone or observation.
            _contexto.RegistrarAtendimento(CodigoTipoServico.Religacao, dto.CodigoUc, null, null);
        }

        public string RecuperarLinkPagtoFlexpag(RecuperarLinkPagtoFlexpagChatBotDTO dto)
        {
            return _aplicImprimirFaturas.RecuperarLinkPagtoFlexpag(dto.CodigoUc);
        }

        public string RecuperarUltimaFaturaUc(long codigoUc)
        {
            // Takes the first invoice that FaturasDaUc yields and passes its code to the PDF
            // generator.
            return _aplicImprimirFaturas.PdfFatura(codigoUc, _contexto.FaturasDaUc(codigoUc).Primeira<DadosFaturaDTO>().CodigoFatura);
        }

        public DadosTotalDebitosDTO RecuperarDadosTotalDebitos(long codigoUc, int codigoConsumidor)
        {
            var debitos = _contexto.DadosFaturasEmAberto(codigoUc);

            return new DadosTotalDebitosDTO { QuantidadeFaturas = debitos.Faturas.Count, ValorTotal = debitos.ValorTotal };
        }

        public DadosPixDTO RecuperarDadosPix(long codigoUc, int codigoFatura)
        {
            return FaturaDaUc<DadosPixDTO>(codigoUc, codigoFatura);
        }

        /// <summary>
        /// Copies the open-invoice list and total into any result type derived from
        /// FaturasEmAbertoDTO, so debt and reconnection responses share one query.
        /// </summary>
        private T Debitos<T>(long codigoUc) where T : FaturasEmAbertoDTO, new()
        {
            var debitos = _contexto.DadosFaturasEmAberto(codigoUc);

            return new T { Faturas = debitos.Faturas, ValorTotal = debitos.ValorTotal };
        }

        private T FaturaDaUc<T>(long codigoUc, int codigoFatura) where T : DadosFaturaDTO, new()
        {
            // The invoice code is matched only among the given UC's invoices before Primeira maps
            // the result to T.
            return _contexto.FaturasDaUc(codigoUc).Where(f => f.Codigo == codigoFatura).Primeira<T>();
        }
    }
}
