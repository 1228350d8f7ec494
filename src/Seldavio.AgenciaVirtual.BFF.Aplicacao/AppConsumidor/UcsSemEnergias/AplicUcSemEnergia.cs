/*
 * Decides whether a UC should be treated as already without power. It combines the local
 * attendance table with the programmed shutdowns returned by IAplicVCrmSolicitacaoDeslig, and
 * returns true when either source reports an outage.
 */
using System;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.UcsSemEnergias
{
    public class AplicUcSemEnergia : IAplicUcSemEnergia
    {
        private readonly AgenciaVirtualContexto _contexto;
        private readonly IAplicVCrmSolicitacaoDeslig _aplicVCrmSolicitacaoDeslig;

        public AplicUcSemEnergia(AgenciaVirtualContexto contexto, IAplicVCrmSolicitacaoDeslig aplicVCrmSolicitacaoDeslig)
        {
            _contexto = contexto;
            _aplicVCrmSolicitacaoDeslig = aplicVCrmSolicitacaoDeslig;
        }

        public bool VerificarSeUCJaEstaSemEnergia(long codigoUc)
        {
            // The || short-circuits, so the shutdown lookup runs only when the UC has no open
            // FaltaEnergia attendance. A shutdown counts once its start is at or before the
            // current UTC time.
            return _contexto.Atendimento.Where(a => a.CodigoUc == codigoUc && a.CodigoTipoServico == CodigoTipoServico.FaltaEnergia).Abertos().Any()
                || _aplicVCrmSolicitacaoDeslig.BuscarDesligamentosProgramados(codigoUc).Desligamentos.Any(d => d.Inicio <= DateTime.UtcNow);
        }
    }
}
