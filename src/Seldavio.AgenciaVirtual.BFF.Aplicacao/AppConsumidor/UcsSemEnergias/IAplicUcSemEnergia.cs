/*
 * Declares the single check of whether a UC is already without power, which AplicUcSemEnergia
 * implements.
 */
namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.UcsSemEnergias
{
    public interface IAplicUcSemEnergia
    {
        bool VerificarSeUCJaEstaSemEnergia(long codigoUc);
    }
}
