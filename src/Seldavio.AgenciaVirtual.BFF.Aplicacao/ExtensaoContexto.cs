/*
 * Extension methods shared by the application services for consumer and UC lookups, attendance
 * registration and the common attendance queries. RegistrarAtendimento is the single path that
 * stamps, stores and saves attendances along with any uploaded files, and ComoAtendimento builds
 * the entity from address DTOs beforehand. AtendimentosDoUsuario and Abertos are composable
 * filters that ComoServicos turns into the list shape; all of them stay queries until the caller
 * materializes them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.Enums;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao
{
    public static class ExtensaoContexto
    {
        public static Consumidor ConsumidorDaInscricao(this AgenciaVirtualContexto contexto, string inscricao)
        {
            return contexto.Consumidor.FirstOrDefault(c => c.Inscricao == inscricao);
        }

        public static IQueryable<Uc> UcsDoTitular(this AgenciaVirtualContexto contexto, string inscricao)
        {
            // Matches the UCs whose owning consumer has this inscription and keeps the result as a
            // query for further composition.
            return contexto.Uc.Where(u => contexto.Consumidor.Any(c => c.Codigo == u.CodigoConsumidor && c.Inscricao == inscricao));
        }

        public static List<Uc> UcsDaInscricao(this AgenciaVirtualContexto contexto, string inscricao)
        {
            // The Union with UCs added to the inscription removes duplicates, so a UC that is both
            // owned and added appears once, ordered by code.
            return contexto.UcsDoTitular(inscricao)
                .Union(contexto.Uc.Where(u => contexto.UcAdicionada.Any(a => a.Inscricao == inscricao && a.CodigoUc == u.Codigo)))
                .OrderBy(u => u.Codigo)
                .ToList();
        }

        public static int RegistrarAtendimento(this AgenciaVirtualContexto contexto, Atendimento atendimento, IEnumerable<IFormFile> arquivos = null)
        {
            // A consumer set by the caller is kept; only a null one is taken from the token.
            atendimento.CodigoConsumidor ??= DadosTokenHelper.Dados().CodigoConsumidor;
            atendimento.DataAbertura = DateTime.UtcNow;
            // The opening date and situation are always overwritten, whatever the caller put in
            // them.
            atendimento.Situacao = SituacaoAtendimento.Aberto;
            contexto.Atendimento.Add(atendimento);
            // Null file entries are skipped, and a null file list means no files.
            foreach (var arquivo in arquivos?.Where(a => a != null) ?? Enumerable.Empty<IFormFile>())
            {
                using var conteudo = new MemoryStream();
                arquivo.CopyTo(conteudo);
                // Each file is copied into memory and linked to the attendance object, so the
                // single SaveChanges below writes all the rows.
                contexto.ArquivoAtendimento.Add(new ArquivoAtendimento { Atendimento = atendimento, Nome = arquivo.FileName, TipoConteudo = arquivo.ContentType, Conteudo = conteudo.ToArray() });
            }
            contexto.SaveChanges();

            // The attendance Id, read after saving, is what callers return as the protocol.
            return atendimento.Id;
        }

        public static int RegistrarAtendimento(this AgenciaVirtualContexto contexto, int codigoTipoServico, long? codigoUc, string telefone, string observacao)
        {
            return contexto.RegistrarAtendimento(new Atendimento { CodigoTipoServico = codigoTipoServico, CodigoUc = codigoUc, Telefone = telefone, Observacao = observacao });
        }

        public static Atendimento ComoAtendimento(this AtendimentoComEnderecoDTO dto, int codigoTipoServico)
        {
            // Copies only contact and address fields; the UC, consumer, dates and situation are
            // left to the caller and to RegistrarAtendimento.
            return new Atendimento
            {
                CodigoTipoServico = codigoTipoServico,
                Nome = dto.Nome,
                Telefone = dto.Telefone,
                Email = dto.Email,
                CodigoMunicipio = dto.CodigoMunicipio,
                CodigoBairro = dto.CodigoBairro,
                CodigoRua = dto.CodigoRua,
                Numero = dto.Numero,
                Complemento = dto.Complemento,
                Observacao = dto.Observacao
            };
        }

        public static T DadosUcConsumidor<T>(this AgenciaVirtualContexto contexto, long codigoUc) where T : DadosUcConsumidor, new()
        {
            var uc = contexto.UcDeCodigo(codigoUc);

            // UcDeCodigo throws when the UC is missing, and the consumer is found by the UC's
            // CodigoConsumidor.
            return new T { Uc = uc, Consumidor = contexto.Consumidor.Find(uc.CodigoConsumidor) };
        }

        public static Uc UcDeCodigo(this AgenciaVirtualContexto contexto, long? codigoUc)
        {
            return contexto.Uc.FirstOrDefault(u => u.Codigo == codigoUc) ?? throw new Exception("UC não encontrada.");
        }

        public static IQueryable<DateOnly?> DatasLeitura(this AgenciaVirtualContexto contexto, long codigoUc)
        {
            // Returns the reading dates of the UC's billing group, cast to nullable so that Min
            // and Max return null instead of throwing when nothing matches.
            return contexto.CalendarioLeitura.Where(c => contexto.Uc.Any(u => u.Codigo == codigoUc && u.CodigoGrupoFaturamento == c.CodigoGrupoFaturamento)).Select(c => (DateOnly?)c.DataLeitura);
        }

        public static IQueryable<Atendimento> Abertos(this IQueryable<Atendimento> atendimentos)
        {
            // Relies on the enum order: every situation whose value is at most EmAndamento counts
            // as open.
            return atendimentos.Where(a => a.Situacao <= SituacaoAtendimento.EmAndamento);
        }

        public static IQueryable<Atendimento> AtendimentosDoUsuario(this AgenciaVirtualContexto contexto)
        {
            var dados = DadosTokenHelper.Dados();

            // An attendance with a UC is visible when that UC is in the token's list. One without
            // a UC is visible only when the token has a consumer code equal to its own.
            return contexto.Atendimento.Where(a => a.CodigoUc != null ? dados.Ucs.Contains(a.CodigoUc.Value) : dados.CodigoConsumidor != null && a.CodigoConsumidor == dados.CodigoConsumidor);
        }

        public static IQueryable<RetServicosDTO> ComoServicos(this IQueryable<Atendimento> atendimentos, AgenciaVirtualContexto contexto)
        {
            // Orders newest first, with Id as the tie-breaker, and fills Servico from TipoServico
            // in the same query; Servico is null when the type is unknown.
            return atendimentos
                .OrderByDescending(a => a.DataAbertura)
                .ThenByDescending(a => a.Id)
                .Select(a => new RetServicosDTO
                {
                    Protocolo = a.Id,
                    CodigoUc = a.CodigoUc,
                    Servico = contexto.TipoServico.Where(t => t.Codigo == a.CodigoTipoServico).Select(t => t.Descricao).FirstOrDefault(),
                    DataAbertura = a.DataAbertura,
                    Situacao = a.Situacao,
                    Observacao = a.Observacao,
                    AtendimentoPai = a.AtendimentoPai,
                    Resultado = a.Resultado,
                    DataConclusao = a.DataConclusao
                });
        }

        public static IQueryable<TipoServico> ServicosCobraveis(this AgenciaVirtualContexto contexto)
        {
            return contexto.TipoServico.Where(t => t.Cobravel).OrderBy(t => t.Descricao);
        }

        public static ParamComOutros Parametros(this AgenciaVirtualContexto contexto)
        {
            // Uses the row with the lowest Id and throws when the table is empty.
            return contexto.ParamComOutros.OrderBy(p => p.Id).FirstOrDefault() ?? throw new Exception("Parâmetros não cadastrados.");
        }
    }
}
