/*
 * Empty subclass that carries every DadosFaturaDTO field unchanged.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class DadosRecuperarFaturasPorAnoDTO : DadosFaturaDTO
    {
    }
}
