using System;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.CalendarioLeituras
{
    public class AplicCalendarioLeitura : IAplicCalendarioLeitura
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicCalendarioLeitura(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public RetCalendarioLeituraDTO RecuperarCalendarioLeitura(long codigoUc)
        {
            var hoje = DateOnly.FromDateTime(DateTime.Today);

            return new RetCalendarioLeituraDTO { DatasLeitura = _contexto.DatasLeitura(codigoUc).Where(d => d >= hoje).OrderBy(d => d).ToList() };
        }
    }
}
