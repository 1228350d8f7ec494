using System;
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.CalendarioLeituras
{
    public class RetCalendarioLeituraDTO
    {
        public List<DateOnly?> DatasLeitura { get; set; }
    }
}
