/*
 * Serves profile requests: data updates that become attendances, debt-clearance declarations,
 * report links, the consumer's stored documents, due-day options and the user record. Every update
 * goes through Registrar, which copies the address data and sets the UC and an optional due day.
 * Clearance years come from AnosQuitados and are checked again before a link is built. Documents
 * are always filtered to the consumer in the token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Configuration;
using Seldavio.AgenciaVirtual.BFF.Dominio;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.Atendimentos
{
    public class AplicPerfilUsuario : IAplicPerfilUsuario
    {
        private readonly AgenciaVirtualContexto _contexto;
        private readonly IConfiguration _configuracao;
        private readonly IAplicDiasVenc _aplicDiasVenc;
        private readonly IAplicUsuarios _aplicUsuarios;

        public AplicPerfilUsuario(AgenciaVirtualContexto contexto, IConfiguration configuracao, IAplicDiasVenc aplicDiasVenc, IAplicUsuarios aplicUsuarios)
        {
            _contexto = contexto;
            _configuracao = configuracao;
            _aplicDiasVenc = aplicDiasVenc;
            _aplicUsuarios = aplicUsuarios;
        }

        public RetAtualizarDadosDaContaDeEnergiaDTO AtualizarDadosDaContaDeEnergia(AtualizarDadosDaContaDeEnergiaDTO dto)
        {
            // Only this update passes a due day; the other two leave DiaVencimento null.
            return new RetAtualizarDadosDaContaDeEnergiaDTO { Protocolo = Registrar(dto, CodigoTipoServico.AtualizacaoDadosContaEnergia, dto.CodigoUc, dto.DiaVencimento) };
        }

        public RetAtualizarDadosGeraisDaUcDTO AtualizarDadosGeraisDaUc(AtualizarDadosGeraisDaUcDTO dto)
        {
            return new RetAtualizarDadosGeraisDaUcDTO { Protocolo = Registrar(dto, CodigoTipoServico.AtualizacaoDadosGeraisUc, dto.CodigoUc) };
        }

        public RetAtualizarDadosDeEntregaDTO AtualizarDadosDeEntrega(AtualizarDadosDeEntregaDTO dto)
        {
            return new RetAtualizarDadosDeEntregaDTO { Protocolo = Registrar(dto, CodigoTipoServico.AtualizacaoDadosEntrega, dto.CodigoUc) };
        }

        public RetDadosDeclaracaoQuitacaoDebitosDTO DadosDeclaracaoQuitacaoDebitos(long codigoUc)
        {
            var dados = _contexto.DadosUcConsumidor<RetDadosDeclaracaoQuitacaoDebitosDTO>(codigoUc);
            // DeclaracaoQuitacaoDebitos recomputes the same year list, so the years offered here
            // are the ones that call accepts unless invoices change in between.
            dados.Anos = AnosQuitados(codigoUc);

            return dados;
        }

        public RetDeclaracaoQuitacaoDebitosDTO DeclaracaoQuitacaoDebitos(DeclaracaoQuitacaoDebitosDTO dto)
        {
            // Rejects any year missing from the computed list, including the current year, which
            // AnosQuitados never returns.
            if (!AnosQuitados(dto.CodigoUc).Contains(dto.Ano))
            {
                throw new Exception("A declaração de quitação de débitos não está disponível para o ano informado.");
            }

            // The UC code and year are passed as query parameters to the DeclaracaoQuitacaoDebitos
            // report link built from configuration.
            return new RetDeclaracaoQuitacaoDebitosDTO { LinkPdf = _configuracao.LinkRelatorio("DeclaracaoQuitacaoDebitos", $"codigoUc={dto.CodigoUc}&ano={dto.Ano}") };
        }

        public RetImpressaoContratoAneelDTO ImpressaoContratoAneel(ImpressaoContratoAneelDTO dto)
        {
            return new RetImpressaoContratoAneelDTO { LinkPdf = _configuracao.LinkRelatorio("ContratoAneel", $"codigoUc={dto.CodigoUc}") };
        }

        public List<VUseDocs> ListarDocumentos()
        {
            // Projects only code, consumer and description, so document contents are not loaded
            // for the list.
            return Documentos().OrderBy(d => d.Descricao).Select(d => new VUseDocs { Codigo = d.Codigo, CodigoConsumidor = d.CodigoConsumidor, Descricao = d.Descricao }).ToList();
        }

        public byte[] DownloadDocumento(int codigoDoc)
        {
            // The lookup runs inside Documentos, so a code belonging to another consumer is
            // reported as not found.
            return Documentos().Where(d => d.Codigo == codigoDoc).Select(d => d.Conteudo).FirstOrDefault() ?? throw new Exception("Documento não encontrado.");
        }

        public List<DiasVenc> RecuperarVencimentos(int codigoGrupoFat)
        {
            return _aplicDiasVenc.BuscarDiasVencimento(new CarregarInformacoesDiasVenc { CodigoGrupoFaturamento = codigoGrupoFat });
        }

        public RetUsuarioDTO RecuperarPerfilUsuarioSemUc(string email)
        {
            // The user comes from the token's IdUsuario; Guid.Empty is passed when the token has
            // none.
            return _aplicUsuarios.RecuperarUsuario(DadosTokenHelper.Dados().IdUsuario ?? Guid.Empty);
        }

        /// <summary>
        /// Builds the attendance from the DTO's contact and address fields, then sets the UC and
        /// due day that ComoAtendimento leaves empty.
        /// </summary>
        private int Registrar(AtendimentoComEnderecoDTO dto, int codigoTipoServico, long codigoUc, int? diaVencimento = null)
        {
            var atendimento = dto.ComoAtendimento(codigoTipoServico);
            atendimento.CodigoUc = codigoUc;
            atendimento.DiaVencimento = diaVencimento;

            return _contexto.RegistrarAtendimento(atendimento);
        }

        private List<int> AnosQuitados(long codigoUc)
        {
            // Years that still have an open invoice are collected first so they can be excluded
            // below.
            var abertos = _contexto.FaturasEmAberto(codigoUc).Select(f => f.Referencia.Year).ToList();

            // Keeps past years only, distinct and newest first. Example: with Y the current year,
            // invoices in Y-3, Y-2 and Y-1, and one Y-2 invoice still open, the result is [Y-1,
            // Y-3].
            return _contexto.FaturasDaUc(codigoUc).Select(f => f.Referencia.Year).Where(a => a < DateTime.Today.Year && !abertos.Contains(a)).Distinct().OrderByDescending(a => a).ToList();
        }

        private IQueryable<VUseDocs> Documentos()
        {
            // Every document query starts here, scoped to the consumer code in the token.
            var codigoConsumidor = DadosTokenHelper.Dados().CodigoConsumidor;

            return _contexto.VUseDocs.Where(d => d.CodigoConsumidor == codigoConsumidor);
        }
    }
}
