/*
 * Adds no members and inherits every member of AtendimentoComEnderecoDTO under its own type name.
 */
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class InserirSolicitacaoFornecimentoDTO : AtendimentoComEnderecoDTO
    {
    }
}
