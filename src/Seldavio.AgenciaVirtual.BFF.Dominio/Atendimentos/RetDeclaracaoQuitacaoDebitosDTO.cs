/*
 * Response holding a single LinkPdf string, the same shape as RetImpressaoContratoAneelDTO.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetDeclaracaoQuitacaoDebitosDTO
    {
        public string LinkPdf { get; set; }
    }
}
