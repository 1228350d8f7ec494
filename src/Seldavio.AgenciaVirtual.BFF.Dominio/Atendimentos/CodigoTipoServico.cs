/*
 * Numeric service-type codes stored in Atendimento.CodigoTipoServico.
 * AplicSolicitacaoDeFornecimento and AplicDesligamentos pass these constants when recording calls.
 * Being const, the values are compiled into callers, so changing one means rebuilding them and
 * keeping stored rows consistent.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public static class CodigoTipoServico
    {
        public const int FaltaEnergia = 1;
        public const int RemocaoRecolocacaoDePoste = 2;
        public const int NiveisDeTensao = 3;
        public const int CopiaGravacaoTelefonica = 4;
        public const int SegundaViaFatura = 5;
        /// <summary>
        /// The numbering jumps from 5 to 11, so codes 6 to 10 are not defined in this class.
        /// </summary>
        public const int Duvida = 11;
        public const int Reclamacao = 12;
        public const int Sugestao = 13;
        public const int Elogio = 14;
        public const int DenunciaIrregularidade = 15;
        public const int SolicitacaoFornecimento = 16;
        public const int DanosEletricos = 17;
        public const int AfericaoDeMedidor = 18;
        public const int Desligamento = 19;
        public const int EncerramentoDeContrato = 20;
        public const int AutoLeitura = 21;
        public const int IluminacaoPublica = 22;
        public const int TrocaTitularidade = 23;
        public const int Religacao = 24;
        public const int AtualizacaoDadosContaEnergia = 25;
        public const int AtualizacaoDadosGeraisUc = 26;
        public const int AtualizacaoDadosEntrega = 27;
    }
}
