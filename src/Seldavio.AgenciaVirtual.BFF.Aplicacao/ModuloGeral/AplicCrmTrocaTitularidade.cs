using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicCrmTrocaTitularidade : IAplicCrmTrocaTitularidade
    {
        public void TrocarTitularidade(SalvarCrmTrocaTitularidade dto)
        {
            throw new NotImplementedException();
        }

        public SalvarCrmTrocaTitularidade VerificarUcTrocaTitularidade(long codigoUc)
        {
            throw new NotImplementedException();
        }
    }
}
