/*
 * Declares Uc queries. Owner data and a QH measurement check take a long Uc code, while
 * open-invoice notices take an int consumer code.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicUc
    {
        DadosUcConsumidor BuscarProprietarioUC(long codigoUc);
        bool VerificaTipoMedQh(long codigoUc);
        FaturasEmAbertoDTO BuscaAvisosComFaturasAbertas(int codigoConsumidor);
    }
}
