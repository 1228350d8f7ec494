using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicVCrmSolicitacaoDeslig : IAplicVCrmSolicitacaoDeslig
    {
        public RetVCrmSolicitacaoDesligDTO BuscarDesligamentosProgramados(long? codigoUc)
        {
            throw new NotImplementedException();
        }

        public RetVCrmSolicitacaoDesligDTO RecuperarDesligamentosProgramadosPorEndereco(int? codigoRua, int? codigoMunicipio, int? codigoBairro)
        {
            throw new NotImplementedException();
        }
    }
}
