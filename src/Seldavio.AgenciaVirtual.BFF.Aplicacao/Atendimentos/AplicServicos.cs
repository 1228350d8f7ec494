using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.Atendimentos
{
    public class AplicServicos : IAplicServicos
    {
        public List<RetServicosDTO> RecuperarServicosSolicitadosHome()
        {
            throw new NotImplementedException();
        }

        public RetServicosSolicitadosDTO RecuperarServicosSolicitados(RecuperarServicosSolicitadosDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetDadosSolicitarOutrosServicosDTO DadosSolicitarOutrosServicos(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public RetSolicitarOutrosServicosDTO SolicitarOutrosServicos(SolicitarOutrosServicosDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetSolicitarCopiaGravacaoTelefonica SolicitarCopiaGravacaoTelefonica(SolicitarCopiaGravacaoTelefonicaDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetDadosSalvarDanosEletricosDTO DadosSalvarDanosEletricos(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public RetSalvarDanosEletricosDTO SalvarDanosEletricos(SalvarDanosEletricosDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetDadosSalvarAfericaoDeMedidorDTO DadosSalvarAfericaoDeMedidor(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public RetSalvarAfericaoDeMedidorDTO SalvarAfericaoDeMedidor(SalvarAfericaoDeMedidorDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetDadosSalvarAutoLeituraDTO DadosSalvarAutoLeitura(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public RetSalvarAutoLeituraDTO SalvarAutoLeitura(SalvarAutoLeituraDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetDadosSalvarIluminacaoPublicaDTO DadosSalvarIluminacaoPublica(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public RetSalvarIluminacaoPublicaDTO SalvarIluminacaoPublica(SalvarIluminacaoPublicaDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetServicosSolicitadosDTO RecuperarAtendimentosFilho(int atendimentoPai)
        {
            throw new NotImplementedException();
        }
    }
}
