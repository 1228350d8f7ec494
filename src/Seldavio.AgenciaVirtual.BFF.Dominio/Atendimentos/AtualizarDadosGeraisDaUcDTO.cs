namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class AtualizarDadosGeraisDaUcDTO
    {
        public long CodigoUc { get; set; }
    }
}
