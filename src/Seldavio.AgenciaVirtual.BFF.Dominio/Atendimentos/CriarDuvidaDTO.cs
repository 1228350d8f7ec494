/*
 * A question request that adds nothing to the inherited phone and message.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class CriarDuvidaDTO : CriarFaleConoscoDTO
    {
    }
}
