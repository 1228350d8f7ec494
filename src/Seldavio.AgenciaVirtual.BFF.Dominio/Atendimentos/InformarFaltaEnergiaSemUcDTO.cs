/*
 * An outage report without a unit, located only by the inherited contact and address fields.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class InformarFaltaEnergiaSemUcDTO : AtendimentoComEnderecoDTO
    {
    }
}
