namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.Desligamentos
{
    public class InserirEncerramentoDeContratoDTO
    {
        public long CodigoUc { get; set; }
    }
}
