namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicEmpresa
    {
        RetBuscaInformacoesEmpresa BuscaInformacoesEmpresa();
        Empresa BuscaInformacoesEmpresaApp();
    }
}
