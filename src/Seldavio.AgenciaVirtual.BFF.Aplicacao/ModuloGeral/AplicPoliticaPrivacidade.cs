using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicPoliticaPrivacidade : IAplicPoliticaPrivacidade
    {
        public string RecuperarUrlPoliticaPrivacidade()
        {
            throw new NotImplementedException();
        }
    }
}
