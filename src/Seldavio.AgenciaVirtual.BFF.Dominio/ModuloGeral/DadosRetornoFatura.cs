/*
 * Empty subclass returned by RecuperarResumoFatura, identical to DadosFaturaDTO.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class DadosRetornoFatura : DadosFaturaDTO
    {
    }
}
