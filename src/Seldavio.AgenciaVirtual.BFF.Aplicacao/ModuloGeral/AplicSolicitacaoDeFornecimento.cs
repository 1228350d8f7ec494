/*
 * Checks a new-supply request and records it as a SolicitacaoFornecimento service call through the
 * context's RegistrarAtendimento.
 */
using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicSolicitacaoDeFornecimento : IAplicSolicitacaoDeFornecimento
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicSolicitacaoDeFornecimento(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public void Inserir(InserirSolicitacaoFornecimentoDTO dto)
        {
            // Name and phone must be non-blank and the municipality and street codes present,
            // while neighbourhood, number and complement stay optional. A failure throws before
            // anything is recorded.
            if (string.IsNullOrWhiteSpace(dto.Nome) || string.IsNullOrWhiteSpace(dto.Telefone) || dto.CodigoMunicipio == null || dto.CodigoRua == null)
            {
                throw new Exception("Informe nome, telefone e endereço da ligação.");
            }

            _contexto.RegistrarAtendimento(dto.ComoAtendimento(CodigoTipoServico.SolicitacaoFornecimento));
        }
    }
}
