/*
 * Reads the privacy-policy URL from the ParamComOutros table.
 */
using System;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicPoliticaPrivacidade : IAplicPoliticaPrivacidade
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicPoliticaPrivacidade(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public string RecuperarUrlPoliticaPrivacidade()
        {
            // Only the first row's URL is read. Both an empty table and a null URL end in the same
            // exception.
            return _contexto.ParamComOutros.Select(p => p.UrlPoliticaPrivacidade).FirstOrDefault()
                ?? throw new Exception("URL da política de privacidade não cadastrada.");
        }
    }
}
