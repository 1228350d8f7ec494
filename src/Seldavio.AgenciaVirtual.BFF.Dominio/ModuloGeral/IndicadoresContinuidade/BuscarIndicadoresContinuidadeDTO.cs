/*
 * Request for continuity indicators, made of a Uc code and a year.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.IndicadoresContinuidade
{
    public class BuscarIndicadoresContinuidadeDTO
    {
        public long CodigoUc { get; set; }
        public int Ano { get; set; }
    }
}
