/*
 * The contract for saving an irregularity report, which returns the created Atendimento, and for
 * loading form data for a logged-in unit.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public interface IAplicDenunciaIrregularidade
    {
        Atendimento SalvarDenunciaIrregularidade(GerarDenunciaIrregularidadeDTO dto);
        RetDadosGerarDenunciaIrregularidadePosLoginDTO DadosGerarDenunciaIrregularidadePosLogin(long codigoUc);
    }
}
