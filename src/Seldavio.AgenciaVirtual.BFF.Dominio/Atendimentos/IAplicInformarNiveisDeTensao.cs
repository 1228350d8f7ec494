/*
 * The contract for voltage-level complaints about a unit, which returns an int.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public interface IAplicInformarNiveisDeTensao
    {
        int InformarNiveisDeTensao(InformarNiveisDeTensaoDTO dto);
    }
}
