namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicUc
    {
        DadosUcConsumidor BuscarProprietarioUC(long codigoUc);
        bool VerificaTipoMedQh(long codigoUc);
        byte[] BuscaAvisosComFaturasAbertas(int codigoConsumidor);
    }
}
