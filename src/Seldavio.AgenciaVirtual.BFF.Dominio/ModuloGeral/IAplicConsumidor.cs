/*
 * Only BuscarPerfilUsuarioUc takes an argument, a Uc code. The other five methods take none and
 * return consumer info, profile, carousel, service or code data.
 */
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicConsumidor
    {
        InformacoesConsumidorDTO BuscarInformacoesConsumidor();
        RetBuscarPerfilUsuarioDTO BuscarPerfilUsuario();
        RetBuscarPerfilUsuarioUcDTO BuscarPerfilUsuarioUc(long codigoUc);
        RetPerfilUsuarioUcCarrosselDTO BuscarPerfilUsuarioUcCarrossel();
        /// <summary>
        /// Returns RetServicosDTO entries, the same type that RetServicosSolicitadosDTO lists.
        /// </summary>
        List<RetServicosDTO> RecuperarRetornoAfericao();
        int BuscarCodigoConsumidorUsuario();
    }
}
