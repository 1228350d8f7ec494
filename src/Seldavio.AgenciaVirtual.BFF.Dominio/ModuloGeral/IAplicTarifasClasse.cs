namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicTarifasClasse
    {
        RetTarifasClasseDTO BuscarTodosTarifasClasse(int? codigoClasse);
    }
}
