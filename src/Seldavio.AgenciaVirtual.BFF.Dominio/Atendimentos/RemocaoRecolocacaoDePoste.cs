namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RemocaoRecolocacaoDePoste
    {
        public long CodigoUc { get; set; }
    }
}
