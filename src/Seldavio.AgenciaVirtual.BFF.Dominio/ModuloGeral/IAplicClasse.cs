namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicClasse
    {
        RetClasseDTO BuscarTodosClasse();
    }
}
