/*
 * Returns the configured "Entenda sua Conta" URL from the parameters row.
 */
using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicEntendaSuaConta : IAplicEntendaSuaConta
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicEntendaSuaConta(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public string RecuperarUrlEntendaSuaConta()
        {
            // Throws when the URL is null, so callers never receive a null link.
            return _contexto.Parametros().UrlEntendaSuaConta ?? throw new Exception("URL do Entenda sua Conta não cadastrada.");
        }
    }
}
