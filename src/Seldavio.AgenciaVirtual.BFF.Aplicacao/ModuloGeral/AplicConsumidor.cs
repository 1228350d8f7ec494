using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicConsumidor : IAplicConsumidor
    {
        public InformacoesConsumidorDTO BuscarInformacoesConsumidor()
        {
            throw new NotImplementedException();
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
