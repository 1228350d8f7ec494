/*
 * Empty subclass of DadosRecuperarPixFaturaDTO, so it holds every DadosFaturaDTO field.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot
{
    public class DadosPixDTO : DadosRecuperarPixFaturaDTO
    {
    }
}
