/*
 * Two parameterless lookups, each returning one Empresa.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicEmpresa
    {
        Empresa BuscaInformacoesEmpresa();
        Empresa BuscaInformacoesEmpresaApp();
    }
}
