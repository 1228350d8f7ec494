/*
 * Declares nothing new and inherits all members of DadosFaturaDTO under a separate name.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class ListaFaturasImpressaoDTO : DadosFaturaDTO
    {
    }
}
