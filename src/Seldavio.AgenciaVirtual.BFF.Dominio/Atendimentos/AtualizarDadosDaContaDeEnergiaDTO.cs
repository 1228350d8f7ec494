namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class AtualizarDadosDaContaDeEnergiaDTO
    {
        public long CodigoUc { get; set; }
    }
}
