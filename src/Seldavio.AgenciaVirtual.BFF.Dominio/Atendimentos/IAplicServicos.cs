/*
 * The contract for service requests. Most kinds come as a pair: a Dados method that loads form
 * data for a unit, and a Salvar or Solicitar method that submits the request. Copy of a phone
 * recording has only the submit method. The contract also lists requested services, for the home
 * page or by filter, and lists the child calls of a parent call.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public interface IAplicServicos
    {
        List<RetServicosDTO> RecuperarServicosSolicitadosHome();
        RetServicosSolicitadosDTO RecuperarServicosSolicitados(RecuperarServicosSolicitadosDTO dto);
        RetDadosSolicitarOutrosServicosDTO DadosSolicitarOutrosServicos(long codigoUc);
        RetSolicitarOutrosServicosDTO SolicitarOutrosServicos(SolicitarOutrosServicosDTO dto);
        RetSolicitarCopiaGravacaoTelefonica SolicitarCopiaGravacaoTelefonica(SolicitarCopiaGravacaoTelefonicaDTO dto);
        RetDadosSalvarDanosEletricosDTO DadosSalvarDanosEletricos(long codigoUc);
        RetSalvarDanosEletricosDTO SalvarDanosEletricos(SalvarDanosEletricosDTO dto);
        RetDadosSalvarAfericaoDeMedidorDTO DadosSalvarAfericaoDeMedidor(long codigoUc);
        RetSalvarAfericaoDeMedidorDTO SalvarAfericaoDeMedidor(SalvarAfericaoDeMedidorDTO dto);
        RetDadosSalvarAutoLeituraDTO DadosSalvarAutoLeitura(long codigoUc);
        RetSalvarAutoLeituraDTO SalvarAutoLeitura(SalvarAutoLeituraDTO dto);
        RetDadosSalvarIluminacaoPublicaDTO DadosSalvarIluminacaoPublica(long codigoUc);
        RetSalvarIluminacaoPublicaDTO SalvarIluminacaoPublica(SalvarIluminacaoPublicaDTO dto);
        RetServicosSolicitadosDTO RecuperarAtendimentosFilho(int atendimentoPai);
    }
}
