/*
 * Empty subclass returned by RecuperarDadosFaturaMobile, matching DadosFaturaDTO.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class FaturaResumidaAgenciaMobileDTO : DadosFaturaDTO
    {
    }
}
