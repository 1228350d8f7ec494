/*
 * Filter input with an optional billing group code for BuscarDiasVencimento.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class CarregarInformacoesDiasVenc
    {
        public int? CodigoGrupoFaturamento { get; set; }
    }
}
