/*
 * A profile result that extends consumer information with the user's account data in Usuario.
 */
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetBuscarPerfilUsuarioDTO : InformacoesConsumidorDTO
    {
        public RetUsuarioDTO Usuario { get; set; }
    }
}
