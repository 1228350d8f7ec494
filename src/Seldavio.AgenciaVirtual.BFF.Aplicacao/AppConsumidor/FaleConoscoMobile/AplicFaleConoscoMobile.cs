using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos.FaleConosco;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.FaleConoscoMobile
{
    public class AplicFaleConoscoMobile : IAplicFaleConoscoMobile
    {
        private readonly AgenciaVirtualContexto _contexto;
        private readonly IAplicFaleConosco _aplicFaleConosco;

        public AplicFaleConoscoMobile(AgenciaVirtualContexto contexto, IAplicFaleConosco aplicFaleConosco)
        {
            _contexto = contexto;
            _aplicFaleConosco = aplicFaleConosco;
        }

        public void CriarElogioBff(CriarElogioDTO dto)
        {
            _aplicFaleConosco.CriarElogio(dto);
        }

        public void CriarSugestaoBff(CriarSugestaoDTO dto)
        {
            _aplicFaleConosco.CriarSugestao(dto);
        }

        public void CriarReclamacaoBff(CriarReclamacaoDTO dto)
        {
            _aplicFaleConosco.CriarReclamacao(dto);
        }

        public void CriarDuvidaBff(CriarDuvidaDTO dto)
        {
            _aplicFaleConosco.CriarDuvida(dto);
        }

        public DadosUcConsumidor BuscarDadosUcFaleConosco(long codigoUc)
        {
            return _contexto.DadosUcConsumidor<DadosUcConsumidor>(codigoUc);
        }
    }
}
