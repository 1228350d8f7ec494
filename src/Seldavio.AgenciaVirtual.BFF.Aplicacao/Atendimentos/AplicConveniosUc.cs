/*
 * Lists a UC's convênios and switches their Ativo flag on or off. Cancel and reactivate both go
 * through Alterar, which loads the record, runs the token check for its UC and saves the new flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.Atendimentos
{
    public class AplicConveniosUc : IAplicConveniosUc
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicConveniosUc(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public List<ConvenioDTO> RecuperarConvenios(long codigoUc)
        {
            // Results are sorted by Descricao, and an unknown UC yields an empty list rather than
            // an error.
            return _contexto.ConvenioUc
                .Where(c => c.CodigoUc == codigoUc)
                .OrderBy(c => c.Descricao)
                .Select(c => new ConvenioDTO { Id = c.Id, Descricao = c.Descricao, Valor = c.Valor, Ativo = c.Ativo })
                .ToList();
        }

        public void CancelarConvenio(CancelarConvenioDTO dto)
        {
            Alterar(dto.Id, false);
        }

        public void ReativarConvenio(ReativarConvenioDTO dto)
        {
            Alterar(dto.Id, true);
        }

        private void Alterar(int id, bool ativo)
        {
            // A missing id throws before any token check. The UC that gets checked comes from the
            // stored record, not from the request.
            var convenio = _contexto.ConvenioUc.Find(id) ?? throw new Exception("Convênio não encontrado.");
            DadosTokenHelper.Dados().UCValida(convenio.CodigoUc);
            convenio.Ativo = ativo;
            _contexto.SaveChanges();
        }
    }
}
