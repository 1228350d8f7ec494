using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicFatura : IAplicFatura
    {
        public List<DadosRecuperarFaturasPorAnoDTO> RecuperarFaturasPorAno(RecuperarFaturasPorAnoDTO dto)
        {
            throw new NotImplementedException();
        }

        public List<int> RecuperarAnosComFatura(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public List<DadosRecuperarHistoricoFaturaConsumoDTO> RecuperarHistoricoFaturaConsumo60Meses(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public RetDadosInfoConsumoHistorico RecuperarDadosInfoConsumoHistorico(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public RetDadosDetalheFatura RecuperaDetalhesFatura(int codigoFatura)
        {
            throw new NotImplementedException();
        }

        public RetDadosDetalheFaturaCarrosselDTO RecuperaDetalhesFaturaCarrossel(long codigoUc, DateTime anoMesUltimaFatura)
        {
            throw new NotImplementedException();
        }

        public string InformativoImpostoDeRenda(InformativoImpostoDeRendaDTO dto)
        {
            throw new NotImplementedException();
        }

        public List<int> RecuperarAnosComImposto(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public List<DadosRecuperarHistoricoFaturaConsumoDTO> RecuperarHistoricoFaturaConsumoPorAnos(long codigoUc, int quantAnos)
        {
            throw new NotImplementedException();
        }

        public List<DadosRecuperarFaturasPorAnoDTO> RecuperarFaturasPorAnoMobile(int quantAnos, long codigoUc)
        {
            throw new NotImplementedException();
        }

        public FaturasEmAbertoDTO RecuperarFaturasAbertasMobile(long codigoUc)
        {
            throw new NotImplementedException();
        }
    }
}
