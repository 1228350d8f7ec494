using System;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.HistoricosDeConsumos
{
    public class AplicHistoricoDeConsumo : IAplicHistoricoDeConsumo
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicHistoricoDeConsumo(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public RetDadosInfoConsumoHistorico RecuperarHistoricoDeConsumo(int qtdAnos, long codigoUc, int codigoConsumidor)
        {
            if (!_contexto.Uc.Any(u => u.Codigo == codigoUc && u.CodigoConsumidor == codigoConsumidor))
            {
                throw new Exception("UC não pertence ao consumidor informado.");
            }

            return _contexto.InfoConsumo(codigoUc, qtdAnos * 12);
        }
    }
}
