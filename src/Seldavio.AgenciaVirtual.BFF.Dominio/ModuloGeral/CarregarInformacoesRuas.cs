/*
 * Filter with optional municipality and bairro codes for IAplicRuas.BuscarRuas.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class CarregarInformacoesRuas
    {
        public int? CodigoMunicipio { get; set; }
        public int? CodigoBairro { get; set; }
    }
}
