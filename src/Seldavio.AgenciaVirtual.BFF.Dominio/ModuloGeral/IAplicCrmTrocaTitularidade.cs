/*
 * Performs a change from a DTO and checks a Uc code, returning a bool for the check.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicCrmTrocaTitularidade
    {
        void TrocarTitularidade(SalvarCrmTrocaTitularidade dto);
        bool VerificarUcTrocaTitularidade(long codigoUc);
    }
}
