namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public interface IAplicRemocaoRealocacaoDePoste
    {
        int RemoverRealocarPoste(RemocaoRecolocacaoDePoste dto);
        RetDadosMsgRemocaoPostesAvDTO DadosMsgRemocaoPostesAv();
    }
}
