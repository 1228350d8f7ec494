/*
 * Opens an ownership-transfer request for a UC, but only when no open request of the same type
 * exists. The order is: check for an open request, record the customer's self-reading through
 * IAplicServicos, then register an Atendimento of type TrocaTitularidade. The Atendimento carries
 * the caller's e-mail and the DTO's phone and notes.
 */
using System;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicCrmTrocaTitularidade : IAplicCrmTrocaTitularidade
    {
        private readonly AgenciaVirtualContexto _contexto;
        private readonly IAplicServicos _aplicServicos;

        public AplicCrmTrocaTitularidade(AgenciaVirtualContexto contexto, IAplicServicos aplicServicos)
        {
            _contexto = contexto;
            _aplicServicos = aplicServicos;
        }

        public void TrocarTitularidade(SalvarCrmTrocaTitularidade dto)
        {
            if (!VerificarUcTrocaTitularidade(dto.CodigoUc))
            {
                throw new Exception("Já existe uma troca de titularidade em andamento para esta UC.");
            }

            // The reading is saved before the request is registered; if RegistrarAtendimento then
            // fails, the reading has already been stored.
            _aplicServicos.SalvarAutoLeitura(new SalvarAutoLeituraDTO { CodigoUc = dto.CodigoUc, Leitura = dto.Leitura });
            _contexto.RegistrarAtendimento(new Atendimento { CodigoTipoServico = CodigoTipoServico.TrocaTitularidade, CodigoUc = dto.CodigoUc, Email = DadosTokenHelper.Dados().Email, Telefone = dto.Telefone, Observacao = dto.Observacao });
        }

        public bool VerificarUcTrocaTitularidade(long codigoUc)
        {
            // The returned UC is not used; the call is made only for whatever UcDeCodigo does with
            // an unknown code.
            _contexto.UcDeCodigo(codigoUc);

            // Returns true when no open Atendimento of type TrocaTitularidade exists for this UC,
            // so true means a new transfer may start.
            return !_contexto.Atendimento.Abertos().Any(a => a.CodigoUc == codigoUc && a.CodigoTipoServico == CodigoTipoServico.TrocaTitularidade);
        }
    }
}
