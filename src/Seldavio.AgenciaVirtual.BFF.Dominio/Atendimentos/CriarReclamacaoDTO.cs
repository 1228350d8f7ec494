namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class CriarReclamacaoDTO
    {
        public long CodigoUc { get; set; }
    }
}
