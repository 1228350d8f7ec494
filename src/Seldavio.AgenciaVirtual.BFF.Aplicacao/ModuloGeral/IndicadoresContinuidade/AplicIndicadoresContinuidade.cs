using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.IndicadoresContinuidade;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral.IndicadoresContinuidade
{
    public class AplicIndicadoresContinuidade : IAplicIndicadoresContinuidade
    {
        public BuscarIndicadoresContinuidadeRetDTO BuscarIndicadoresContinuidade(BuscarIndicadoresContinuidadeDTO dto)
        {
            throw new NotImplementedException();
        }
    }
}
