/*
 * Reuses every member of SalvarIluminacaoPublicaDTO unchanged under its own type name.
 */
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.UcsMobiles
{
    public class SalvarIluminacaoPublicaMobile : SalvarIluminacaoPublicaDTO
    {
    }
}
