namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicRuas
    {
        RetSubClasseDTO BuscarRuas(CarregarInformacoesRuas dto);
    }
}
