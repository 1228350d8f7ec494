using System;
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.Atendimentos
{
    public class AplicServicos : IAplicServicos
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicServicos(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public List<RetServicosDTO> RecuperarServicosSolicitadosHome()
        {
            return _contexto.AtendimentosDoUsuario().ComoServicos(_contexto).Take(5).ToList();
        }

        public RetServicosSolicitadosDTO RecuperarServicosSolicitados(RecuperarServicosSolicitadosDTO dto)
        {
            var inicio = dto.DataInicial?.ToUniversalTime();
            var fim = dto.DataFinal?.AddDays(1).ToUniversalTime();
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
                Uc = _contexto.Uc.Find(codigoUc) ?? throw new Exception("UC não encontrada."),
                Servicos = _contexto.ServicosCobraveis().ToList()
            };
        }

        public RetSolicitarOutrosServicosDTO SolicitarOutrosServicos(SolicitarOutrosServicosDTO dto)
        {
            var servico = _contexto.ServicosCobraveis().FirstOrDefault(t => t.Codigo == dto.CodigoTipoServico) ?? throw new Exception("Serviço não encontrado.");
            var protocolo = _contexto.RegistrarAtendimento(new Atendimento { CodigoTipoServico = servico.Codigo, CodigoUc = dto.CodigoUc > 0 ? dto.CodigoUc : null, Telefone = dto.Telefone, Observacao = dto.Observacao });

            return new RetSolicitarOutrosServicosDTO { Protocolo = protocolo, Valor = servico.Valor };
        }

        public RetSolicitarCopiaGravacaoTelefonica SolicitarCopiaGravacaoTelefonica(SolicitarCopiaGravacaoTelefonicaDTO dto)
        {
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
            throw new NotImplementedException();
        }

        public RetSalvarDanosEletricosDTO SalvarDanosEletricos(SalvarDanosEletricosDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetDadosSalvarAfericaoDeMedidorDTO DadosSalvarAfericaoDeMedidor(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public RetSalvarAfericaoDeMedidorDTO SalvarAfericaoDeMedidor(SalvarAfericaoDeMedidorDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetDadosSalvarAutoLeituraDTO DadosSalvarAutoLeitura(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public RetSalvarAutoLeituraDTO SalvarAutoLeitura(SalvarAutoLeituraDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetDadosSalvarIluminacaoPublicaDTO DadosSalvarIluminacaoPublica(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public RetSalvarIluminacaoPublicaDTO SalvarIluminacaoPublica(SalvarIluminacaoPublicaDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetServicosSolicitadosDTO RecuperarAtendimentosFilho(int atendimentoPai)
        {
            return new RetServicosSolicitadosDTO { Servicos = _contexto.AtendimentosDoUsuario().Where(a => a.AtendimentoPai == atendimentoPai).ComoServicos(_contexto).ToList() };
        }
    }
}
