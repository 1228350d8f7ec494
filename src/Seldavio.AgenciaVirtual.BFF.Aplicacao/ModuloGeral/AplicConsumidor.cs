/*
 * Builds the consumer and UC profile views for the current caller, taking the caller's identity
 * from DadosTokenHelper.Dados(). The consumer data and its UCs come from context lookups keyed by
 * the caller's Inscricao. The user record comes from IAplicUsuarios. BuscarPerfilUsuario reuses
 * BuscarInformacoesConsumidor, and the carousel reuses BuscarPerfilUsuarioUc once per UC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicConsumidor : IAplicConsumidor
    {
        private readonly AgenciaVirtualContexto _contexto;
        private readonly IAplicUsuarios _aplicUsuarios;

        public AplicConsumidor(AgenciaVirtualContexto contexto, IAplicUsuarios aplicUsuarios)
        {
            _contexto = contexto;
            _aplicUsuarios = aplicUsuarios;
        }

        public InformacoesConsumidorDTO BuscarInformacoesConsumidor()
        {
            var inscricao = DadosTokenHelper.Dados().Inscricao;

            return new InformacoesConsumidorDTO
            {
                Consumidor = _contexto.ConsumidorDaInscricao(inscricao) ?? throw new Exception("Consumidor não encontrado."),
                Ucs = _contexto.UcsDaInscricao(inscricao)
            };
        }

        public RetBuscarPerfilUsuarioDTO BuscarPerfilUsuario()
        {
            var informacoes = BuscarInformacoesConsumidor();

            return new RetBuscarPerfilUsuarioDTO
            {
                Usuario = _aplicUsuarios.RecuperarUsuario(DadosTokenHelper.Dados().IdUsuario ?? Guid.Empty),
                Consumidor = informacoes.Consumidor,
                Ucs = informacoes.Ucs
            };
        }

        public RetBuscarPerfilUsuarioUcDTO BuscarPerfilUsuarioUc(long codigoUc)
        {
            var perfil = _contexto.DadosUcConsumidor<RetBuscarPerfilUsuarioUcDTO>(codigoUc);
            var uc = perfil.Uc;
            // Each Find returns null for an unknown code, and ?. then leaves that name or
            // description null instead of throwing.
            perfil.Municipio = _contexto.Regiao.Find(uc.CodigoMunicipio)?.Nome;
            perfil.Bairro = _contexto.Bairros.Find(uc.CodigoBairro)?.Nome;
            perfil.Rua = _contexto.Rua.Find(uc.CodigoRua)?.Nome;
            perfil.Classe = _contexto.Classe.Find(uc.CodigoClasse)?.Descricao;
            perfil.SubClasse = _contexto.SubClasse.Find(uc.CodigoSubClasse)?.Descricao;

            return perfil;
        }

        public RetPerfilUsuarioUcCarrosselDTO BuscarPerfilUsuarioUcCarrossel()
        {
            // Runs BuscarPerfilUsuarioUc once per UC in the caller's data, so each UC costs its
            // own set of lookups.
            return new RetPerfilUsuarioUcCarrosselDTO { Ucs = DadosTokenHelper.Dados().Ucs.Select(BuscarPerfilUsuarioUc).ToList() };
        }

        public List<RetServicosDTO> RecuperarRetornoAfericao()
        {
            // Keeps only the caller's service requests of type AfericaoDeMedidor before converting
            // them to service DTOs.
            return _contexto.AtendimentosDoUsuario().Where(a => a.CodigoTipoServico == CodigoTipoServico.AfericaoDeMedidor).ComoServicos(_contexto).ToList();
        }

        public int BuscarCodigoConsumidorUsuario()
        {
            // Throws when the caller's data carries no CodigoConsumidor.
            return DadosTokenHelper.Dados().CodigoConsumidor ?? throw new Exception("Consumidor não encontrado.");
        }
    }
}
