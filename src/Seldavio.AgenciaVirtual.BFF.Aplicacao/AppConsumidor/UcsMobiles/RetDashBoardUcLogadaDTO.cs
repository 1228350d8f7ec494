using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.UcsMobiles
{
    public class RetDashBoardUcLogadaDTO : DadosUcConsumidor
    {
        public FaturasEmAbertoDTO FaturasEmAberto { get; set; }
        public RetDadosInfoConsumoHistorico Consumo { get; set; }
        public List<RetServicosDTO> ServicosEmAberto { get; set; }
    }
}
