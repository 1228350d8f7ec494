/*
 * A compliment request that adds nothing to the inherited phone and message.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class CriarElogioDTO : CriarFaleConoscoDTO
    {
    }
}
