namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicTipoServico
    {
        RetTipoServicoDTO BuscarTodosTipoServico();
    }
}
