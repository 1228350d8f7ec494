using System;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.CalendarioLeituras
{
    public class AplicCalendarioLeitura : IAplicCalendarioLeitura
    {
        public RetCalendarioLeituraDTO RecuperarCalendarioLeitura(long codigoUc)
        {
            throw new NotImplementedException();
        }
    }
}
