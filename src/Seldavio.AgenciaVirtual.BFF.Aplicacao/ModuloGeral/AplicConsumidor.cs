using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicConsumidor : IAplicConsumidor
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicConsumidor(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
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
            throw new NotImplementedException();
        }

        public RetBuscarPerfilUsuarioUcDTO BuscarPerfilUsuarioUc(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public RetPerfilUsuarioUcCarrosselDTO BuscarPerfilUsuarioUcCarrossel()
        {
            throw new NotImplementedException();
        }

        public byte[] RecuperarRetornoAfericao()
        {
            throw new NotImplementedException();
        }

        public int BuscarCodigoConsumidorUsuario()
        {
            throw new NotImplementedException();
        }
    }
}
