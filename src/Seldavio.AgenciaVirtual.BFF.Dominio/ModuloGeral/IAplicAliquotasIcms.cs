namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicAliquotasIcms
    {
        RetClasseDTO BuscarTodasAliquotasIcms();
    }
}
