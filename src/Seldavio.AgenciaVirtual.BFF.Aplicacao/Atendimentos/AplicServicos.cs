/*
 * Handles the user's service requests. It lists past attendances; registers billable services,
 * call-recording copies, electrical damage, meter calibration, self-readings and public lighting;
 * and returns child attendances. Every registration ends in RegistrarAtendimento, whose single
 * SaveChanges also persists any related rows added to the context just before it. Listings start
 * from AtendimentosDoUsuario, so they show only the attendances the token allows, and ComoServicos
 * supplies their order and shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.Atendimentos
{
    public class AplicServicos : IAplicServicos
    {
        private readonly AgenciaVirtualContexto _contexto;
        private readonly IAplicEquipamentos _aplicEquipamentos;

        public AplicServicos(AgenciaVirtualContexto contexto, IAplicEquipamentos aplicEquipamentos)
        {
            _contexto = contexto;
            _aplicEquipamentos = aplicEquipamentos;
        }

        public List<RetServicosDTO> RecuperarServicosSolicitadosHome()
        {
            // ComoServicos orders newest first, so Take(5) keeps the five most recent attendances.
            return _contexto.AtendimentosDoUsuario().ComoServicos(_contexto).Take(5).ToList();
        }

        public RetServicosSolicitadosDTO RecuperarServicosSolicitados(RecuperarServicosSolicitadosDTO dto)
        {
            var inicio = dto.DataInicial?.ToUniversalTime();
            // One day is added to the final date and used as an exclusive bound, so the whole
            // final day is included; a final date of the 10th keeps rows before the 11th.
            var fim = dto.DataFinal?.AddDays(1).ToUniversalTime();
            // Each filter is skipped when its value is missing, and a CodigoUc that is not above
            // zero disables the UC filter.
            var atendimentos = _contexto.AtendimentosDoUsuario().Where(a => (!(dto.CodigoUc > 0) || a.CodigoUc == dto.CodigoUc)
                && (dto.Situacao == null || a.Situacao == dto.Situacao)
                && (inicio == null || a.DataAbertura >= inicio)
                && (fim == null || a.DataAbertura < fim));

            return new RetServicosSolicitadosDTO { Servicos = atendimentos.ComoServicos(_contexto).ToList() };
        }

        public RetDadosSolicitarOutrosServicosDTO DadosSolicitarOutrosServicos(long codigoUc)
        {
            return new RetDadosSolicitarOutrosServicosDTO
            {
                Uc = _contexto.UcDeCodigo(codigoUc),
                Servicos = _contexto.ServicosCobraveis().ToList()
            };
        }

        public RetSolicitarOutrosServicosDTO SolicitarOutrosServicos(SolicitarOutrosServicosDTO dto)
        {
            // Only billable types can be requested, and the returned Valor is that type's price.
            var servico = _contexto.ServicosCobraveis().FirstOrDefault(t => t.Codigo == dto.CodigoTipoServico) ?? throw new Exception("Serviço não encontrado.");
            // A UC code of zero or less is stored as no UC, which leaves the attendance tied to
            // the consumer only.
            var protocolo = _contexto.RegistrarAtendimento(new Atendimento { CodigoTipoServico = servico.Codigo, CodigoUc = dto.CodigoUc > 0 ? dto.CodigoUc : null, Telefone = dto.Telefone, Observacao = dto.Observacao });

            return new RetSolicitarOutrosServicosDTO { Protocolo = protocolo, Valor = servico.Valor };
        }

        public RetSolicitarCopiaGravacaoTelefonica SolicitarCopiaGravacaoTelefonica(SolicitarCopiaGravacaoTelefonicaDTO dto)
        {
            // The call protocol must be one of the user's own attendances, and it becomes the
            // parent of the new one.
            if (!_contexto.AtendimentosDoUsuario().Any(a => a.Id == dto.ProtocoloLigacao))
            {
                throw new Exception("Protocolo da ligação não encontrado.");
            }

            var protocolo = _contexto.RegistrarAtendimento(new Atendimento
            {
                CodigoTipoServico = CodigoTipoServico.CopiaGravacaoTelefonica,
                CodigoUc = dto.CodigoUc > 0 ? dto.CodigoUc : null,
                Email = dto.Email,
                Observacao = dto.Observacao,
                AtendimentoPai = dto.ProtocoloLigacao
            });

            return new RetSolicitarCopiaGravacaoTelefonica { Protocolo = protocolo };
        }

        public RetDadosSalvarDanosEletricosDTO DadosSalvarDanosEletricos(long codigoUc)
        {
            var dados = _contexto.DadosUcConsumidor<RetDadosSalvarDanosEletricosDTO>(codigoUc);
            dados.Equipamentos = _aplicEquipamentos.BuscarEquipamentos(null, null);

            return dados;
        }

        public RetSalvarDanosEletricosDTO SalvarDanosEletricos(SalvarDanosEletricosDTO dto)
        {
            // Rejects both a null and an empty equipment list.
            if (!(dto.Equipamentos?.Count > 0))
            {
                throw new Exception("Informe os equipamentos danificados.");
            }

            var atendimento = new Atendimento { CodigoTipoServico = CodigoTipoServico.DanosEletricos, CodigoUc = dto.CodigoUc, DataOcorrencia = dto.DataOcorrencia?.ToUniversalTime(), Telefone = dto.Telefone, Observacao = dto.Observacao };
            // The damaged-equipment rows point to the unsaved attendance object and are added
            // before RegistrarAtendimento, so its SaveChanges writes them together with the
            // attendance.
            _contexto.EquipamentoDanificado.AddRange(dto.Equipamentos.Select(e => new EquipamentoDanificado { Atendimento = atendimento, CodigoEquipamento = e.CodigoEquipamento, Descricao = e.Descricao }));

            return new RetSalvarDanosEletricosDTO { Protocolo = _contexto.RegistrarAtendimento(atendimento) };
        }

        public RetDadosSalvarAfericaoDeMedidorDTO DadosSalvarAfericaoDeMedidor(long codigoUc)
        {
            var dados = _contexto.DadosUcConsumidor<RetDadosSalvarAfericaoDeMedidorDTO>(codigoUc);
            dados.Valor = ValorAfericao();

            return dados;
        }

        public RetSalvarAfericaoDeMedidorDTO SalvarAfericaoDeMedidor(SalvarAfericaoDeMedidorDTO dto)
        {
            return new RetSalvarAfericaoDeMedidorDTO
            {
                Protocolo = _contexto.RegistrarAtendimento(CodigoTipoServico.AfericaoDeMedidor, dto.CodigoUc, dto.Telefone, dto.Observacao),
                Valor = ValorAfericao()
            };
        }

        public RetDadosSalvarAutoLeituraDTO DadosSalvarAutoLeitura(long codigoUc)
        {
            var hoje = DateOnly.FromDateTime(DateTime.Today);
            var datas = _contexto.DatasLeitura(codigoUc);

            // The reading window runs from the latest calendar date before today to the earliest
            // date on or after today, for the UC's billing group. Because the dates are nullable,
            // either end is null when no such date exists.
            return new RetDadosSalvarAutoLeituraDTO
            {
                UltimaLeitura = UltimaLeitura(codigoUc),
                InicioJanelaLeitura = datas.Where(d => d < hoje).Max(),
                FimJanelaLeitura = datas.Where(d => d >= hoje).Min()
            };
        }

        public RetSalvarAutoLeituraDTO SalvarAutoLeitura(SalvarAutoLeituraDTO dto)
        {
            // Comparing against a null last reading gives false, so a UC with no readings accepts
            // any value; a value equal to the last reading also passes.
            if (dto.Leitura < UltimaLeitura(dto.CodigoUc)?.Valor)
            {
                throw new Exception("A leitura informada é menor que a última leitura.");
            }

            // The reading is only added here; the SaveChanges inside RegistrarAtendimento below
            // saves it.
            _contexto.Leitura.Add(new Leitura { CodigoUc = dto.CodigoUc, Data = DateTime.UtcNow, Valor = dto.Leitura, AutoLeitura = true });

            // The photo is wrapped in a one-item list. A null photo, as sent by the chatbot path,
            // is skipped by RegistrarAtendimento.
            return new RetSalvarAutoLeituraDTO { Protocolo = _contexto.RegistrarAtendimento(new Atendimento { CodigoTipoServico = CodigoTipoServico.AutoLeitura, CodigoUc = dto.CodigoUc }, new[] { dto.Foto }) };
        }

        public RetDadosSalvarIluminacaoPublicaDTO DadosSalvarIluminacaoPublica(long codigoUc)
        {
            return _contexto.DadosUcConsumidor<RetDadosSalvarIluminacaoPublicaDTO>(codigoUc);
        }

        public RetSalvarIluminacaoPublicaDTO SalvarIluminacaoPublica(SalvarIluminacaoPublicaDTO dto)
        {
            var atendimento = dto.ComoAtendimento(CodigoTipoServico.IluminacaoPublica);
            // Zero or negative UC codes are stored as no UC.
            atendimento.CodigoUc = dto.CodigoUc > 0 ? dto.CodigoUc : null;

            return new RetSalvarIluminacaoPublicaDTO { Protocolo = _contexto.RegistrarAtendimento(atendimento) };
        }

        public RetServicosSolicitadosDTO RecuperarAtendimentosFilho(int atendimentoPai)
        {
            // Starting from AtendimentosDoUsuario means children of another user's attendance are
            // not returned.
            return new RetServicosSolicitadosDTO { Servicos = _contexto.AtendimentosDoUsuario().Where(a => a.AtendimentoPai == atendimentoPai).ComoServicos(_contexto).ToList() };
        }

        private decimal? ValorAfericao()
        {
            // Reads the price of the AfericaoDeMedidor service type; the data and save methods
            // both call it, so they show the same value.
            return _contexto.TipoServico.Where(t => t.Codigo == CodigoTipoServico.AfericaoDeMedidor).Select(t => t.Valor).FirstOrDefault();
        }

        private Leitura UltimaLeitura(long codigoUc)
        {
            // Returns the latest reading by Data, or null when the UC has none.
            return _contexto.Leitura.Where(l => l.CodigoUc == codigoUc).OrderByDescending(l => l.Data).FirstOrDefault();
        }
    }
}
