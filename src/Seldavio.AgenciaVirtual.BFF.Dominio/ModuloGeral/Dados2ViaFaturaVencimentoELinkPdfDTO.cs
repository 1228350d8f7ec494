/*
 * Adds a LinkPdf string to all the inherited DadosFaturaDTO fields.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class Dados2ViaFaturaVencimentoELinkPdfDTO : DadosFaturaDTO
    {
        public string LinkPdf { get; set; }
    }
}
