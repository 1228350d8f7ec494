/*
 * Filter input holding an optional class code that is null when omitted.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class CarregarInformacoesSubClasse
    {
        public int? CodigoClasse { get; set; }
    }
}
