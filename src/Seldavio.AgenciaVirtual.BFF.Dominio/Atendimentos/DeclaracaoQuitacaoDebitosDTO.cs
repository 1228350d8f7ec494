/*
 * Requests the debt-clearance declaration of one unit for one year.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class DeclaracaoQuitacaoDebitosDTO
    {
        public long CodigoUc { get; set; }
        public int Ano { get; set; }
    }
}
