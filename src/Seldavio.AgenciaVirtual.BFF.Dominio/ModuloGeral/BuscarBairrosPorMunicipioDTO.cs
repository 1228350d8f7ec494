/*
 * Filter input with an optional municipality code that is null when omitted.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class BuscarBairrosPorMunicipioDTO
    {
        public int? CodigoMunicipio { get; set; }
    }
}
