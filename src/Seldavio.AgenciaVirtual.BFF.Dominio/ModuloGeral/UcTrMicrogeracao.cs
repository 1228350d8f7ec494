namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class UcTrMicrogeracao
    {
        public long CodigoUc { get; set; }
    }
}
