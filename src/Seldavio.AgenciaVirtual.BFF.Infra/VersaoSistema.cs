/*
 * Version numbers as const ints, which are compiled into every assembly that reads them.
 */
namespace Seldavio.AgenciaVirtual.BFF.Infra
{
    public static class VersaoSistema
    {
        public const int VERSAO_APLICACAO = 1;
        public const int VERSAO_RELEASE = 0;
        public const int VERSAO_BUILD = 0;
        public const int VERSAO_BANCO = 1;
    }
}
