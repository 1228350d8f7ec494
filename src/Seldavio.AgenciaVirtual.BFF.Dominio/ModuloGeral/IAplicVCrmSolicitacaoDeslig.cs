/*
 * Declares two queries that return DesligamentoProgramado lists. One filters by an optional Uc
 * code, the other by optional street, municipality and neighbourhood codes.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicVCrmSolicitacaoDeslig
    {
        RetVCrmSolicitacaoDesligDTO BuscarDesligamentosProgramados(long? codigoUc);
        RetVCrmSolicitacaoDesligDTO RecuperarDesligamentosProgramadosPorEndereco(int? codigoRua, int? codigoMunicipio, int? codigoBairro);
    }
}
