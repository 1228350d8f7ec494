/*
 * Names the unit whose contract print is requested.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class ImpressaoContratoAneelDTO
    {
        public long CodigoUc { get; set; }
    }
}
