/*
 * The contract for profile requests. It covers updating a unit's bill, general and delivery data,
 * each update returning a Protocolo. It also covers loading and issuing the debt-clearance
 * declaration, the contract print, listing and downloading documents, due-day options for a
 * billing group, and the profile of a user without a unit.
 */
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public interface IAplicPerfilUsuario
    {
        RetAtualizarDadosDaContaDeEnergiaDTO AtualizarDadosDaContaDeEnergia(AtualizarDadosDaContaDeEnergiaDTO dto);
        RetAtualizarDadosGeraisDaUcDTO AtualizarDadosGeraisDaUc(AtualizarDadosGeraisDaUcDTO dto);
        RetAtualizarDadosDeEntregaDTO AtualizarDadosDeEntrega(AtualizarDadosDeEntregaDTO dto);
        RetDadosDeclaracaoQuitacaoDebitosDTO DadosDeclaracaoQuitacaoDebitos(long codigoUc);
        RetDeclaracaoQuitacaoDebitosDTO DeclaracaoQuitacaoDebitos(DeclaracaoQuitacaoDebitosDTO dto);
        RetImpressaoContratoAneelDTO ImpressaoContratoAneel(ImpressaoContratoAneelDTO dto);
        List<VUseDocs> ListarDocumentos();
        byte[] DownloadDocumento(int codigoDoc);
        List<DiasVenc> RecuperarVencimentos(int codigoGrupoFat);
        RetUsuarioDTO RecuperarPerfilUsuarioSemUc(string email);
    }
}
