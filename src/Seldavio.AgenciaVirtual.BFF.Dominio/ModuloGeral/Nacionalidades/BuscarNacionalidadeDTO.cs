/*
 * Filter for the nationality search that holds only a description string.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.Nacionalidades
{
    public class BuscarNacionalidadeDTO
    {
        public string Descricao { get; set; }
    }
}
