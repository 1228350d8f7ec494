using System;
using System.Threading.Tasks;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Xunit;

namespace Seldavio.AgenciaVirtual.BFF.Testes
{
    [Collection("Api")]
    public class UcMobileTestes(FabricaApi f)
    {
        [Fact]
        public async Task Uc()
        {
            var u = f.CriarUsuario(0);
            var k = FabricaApi.Codigo();
            f.Inserir(new Uc { Codigo = k, CodigoConsumidor = u.CodigoConsumidor, CodigoMunicipio = k, CodigoGrupoFaturamento = k, CodigoConjunto = k }, new CalendarioLeitura { CodigoGrupoFaturamento = k, DataLeitura = new(2999, 1, 1) }, new DesligamentoProgramado { CodigoMunicipio = k, Fim = DateTime.MaxValue }, new IndicadorConjunto { CodigoConjunto = k, Referencia = new(2999, 1, 1) });
            var c = await f.ClienteLogado(u);
            c.DefaultRequestHeaders.Add("TokenRecaptcha", "1");

            foreach (var (rota, corpo, esperado) in new (string, object, string)[] { ("TrocarTelefoneMobile", new { codigoUc = k, telefone = "1" }, "true"), ("TrocarEmailMobile", new { codigoUc = k, email = "a@a.com" }, "true"), ("EnviarEmailMobile", new { codigoUc = k, email = "a@a.com" }, "true"), ("SalvarAutoLeituraMobile", new { codigoUc = k, foto = new byte[2] }, "protocolo"), ("SalvarIluminacaoPublicaMobile", new { codigoUc = k }, ""),
                ("RecuperarDashBoardUcLogada/" + k, null, "EmAberto\":\\[{.*a@a.com\",\"telefone\":\"1"), ("../UcSemEnergia/GetVerificarSeUcEstaSemEnergia/" + k, null, "true"), ("../CalendarioLeitura/GetCalendarioLeituraPorUc/" + k, null, "2999-"), ("../IndicadoresContinuidade?ano=2999&codigoUc=" + k, null, "dec"),
                ("../VCrmSolicitacaoDeslig/BuscarDesligamentosProgramadosAntesLogin?codigoUc=" + k, null, "id"), ("../VCrmSolicitacaoDeslig/RecuperarDesligamentosProgramadosPorEndereco?codigoMunicipio=" + k, null, "id"), ("../DesligProgramadoMobile/RecuperarDesligProgramadoMobile?codigoUc=" + k, null, "id") })
            {
                Assert.Matches(esperado, (await FabricaApi.Resposta(c, "/api/UcMobile/" + rota, corpo)).GetRawText());
            }
        }
    }
}
