namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.Infra.IntegracaoSeldavioGeral
{
    /// <summary>
    /// Implements the empty interface above and adds no members.
    /// </summary>
    public class SeldavioGeralHelper : ISeldavioGeralHelper
    {
    }
}
