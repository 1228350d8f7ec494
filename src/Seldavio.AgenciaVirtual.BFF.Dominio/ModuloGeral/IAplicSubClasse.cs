namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicSubClasse
    {
        RetSubClasseDTO BuscarSubClasse(CarregarInformacoesSubClasse dto);
    }
}
