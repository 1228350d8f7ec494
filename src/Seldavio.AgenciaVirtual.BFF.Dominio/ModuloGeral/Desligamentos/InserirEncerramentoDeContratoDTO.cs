/*
 * Empty subclass whose fields and uploads match InserirDesligamentoDTO exactly.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.Desligamentos
{
    public class InserirEncerramentoDeContratoDTO : InserirDesligamentoDTO
    {
    }
}
