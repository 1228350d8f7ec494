using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.Atendimentos
{
    public class AplicPerfilUsuario : IAplicPerfilUsuario
    {
        public RetAtualizarDadosDaContaDeEnergiaDTO AtualizarDadosDaContaDeEnergia(AtualizarDadosDaContaDeEnergiaDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetAtualizarDadosGeraisDaUcDTO AtualizarDadosGeraisDaUc(AtualizarDadosGeraisDaUcDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetAtualizarDadosDeEntregaDTO AtualizarDadosDeEntrega(AtualizarDadosDeEntregaDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetDadosDeclaracaoQuitacaoDebitosDTO DadosDeclaracaoQuitacaoDebitos(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public RetDeclaracaoQuitacaoDebitosDTO DeclaracaoQuitacaoDebitos(DeclaracaoQuitacaoDebitosDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetImpressaoContratoAneelDTO ImpressaoContratoAneel(ImpressaoContratoAneelDTO dto)
        {
            throw new NotImplementedException();
        }

        public List<VUseDocs> ListarDocumentos()
        {
            throw new NotImplementedException();
        }

        public byte[] DownloadDocumento(int codigoDoc)
        {
            throw new NotImplementedException();
        }

        public List<RetDiasVencDTO> RecuperarVencimentos(int codigoGrupoFat)
        {
            throw new NotImplementedException();
        }

        public PerfilUsuarioSemUc RecuperarPerfilUsuarioSemUc(string email)
        {
            throw new NotImplementedException();
        }
    }
}
