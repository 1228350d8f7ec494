namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class AtualizarDadosDeEntregaDTO
    {
        public long CodigoUc { get; set; }
    }
}
