/*
 * Declares the query that turns a Uc-and-year request into conjunto and Uc indicator lists.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.IndicadoresContinuidade
{
    public interface IAplicIndicadoresContinuidade
    {
        BuscarIndicadoresContinuidadeRetDTO BuscarIndicadoresContinuidade(BuscarIndicadoresContinuidadeDTO dto);
    }
}
