using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.FaleConoscoMobile
{
    public interface IAplicFaleConoscoMobile
    {
        void CriarElogioBff(CriarElogioDTO dto);
        void CriarSugestaoBff(CriarSugestaoDTO dto);
        void CriarReclamacaoBff(CriarReclamacaoDTO dto);
        void CriarDuvidaBff(CriarDuvidaDTO dto);
        DadosUcConsumidor BuscarDadosUcFaleConosco(long codigoUc);
    }
}
