namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public static class CodigoTipoServico
    {
        public const int FaltaEnergia = 1;
        public const int RemocaoRecolocacaoDePoste = 2;
        public const int NiveisDeTensao = 3;
        public const int CopiaGravacaoTelefonica = 4;
    }
}
