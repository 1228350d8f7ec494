namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.BandeirasTarifariasMensais
{
    public interface IAplicBandeiraTarifariaMensal
    {
        string RecuperarBandeiraTarifariaMesAtual();
    }
}
