namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.Desligamentos
{
    public class InserirDesligamentoDTO
    {
        public long CodigoUc { get; set; }
    }
}
