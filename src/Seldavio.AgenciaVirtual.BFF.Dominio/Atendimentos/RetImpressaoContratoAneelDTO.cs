/*
 * Response holding a single LinkPdf string, the same shape as RetDeclaracaoQuitacaoDebitosDTO.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetImpressaoContratoAneelDTO
    {
        public string LinkPdf { get; set; }
    }
}
