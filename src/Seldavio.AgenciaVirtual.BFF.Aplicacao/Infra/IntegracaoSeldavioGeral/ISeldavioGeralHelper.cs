/*
 * Empty contract with no members for the helper below.
 */
namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.Infra.IntegracaoSeldavioGeral
{
    public interface ISeldavioGeralHelper
    {
    }
}
