/*
 * Entity behind the UcMicrogeracao DbSet; it reuses every DadosUcMicrogeracaoDTO member unchanged.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class UcMicrogeracao : DadosUcMicrogeracaoDTO
    {
    }
}
