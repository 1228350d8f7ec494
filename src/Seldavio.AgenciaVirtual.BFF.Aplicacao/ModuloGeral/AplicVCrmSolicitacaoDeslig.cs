/*
 * Lists scheduled shutdowns that have not yet ended, either for a consumer unit's address or for
 * an address passed in directly. The unit variant resolves the unit and delegates to the address
 * variant.
 */
using System;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicVCrmSolicitacaoDeslig : IAplicVCrmSolicitacaoDeslig
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicVCrmSolicitacaoDeslig(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public RetVCrmSolicitacaoDesligDTO BuscarDesligamentosProgramados(long? codigoUc)
        {
            // The unit's street, municipality and neighbourhood become the filter, so shutdowns
            // are matched by address rather than by unit.
            var uc = _contexto.UcDeCodigo(codigoUc);

            return RecuperarDesligamentosProgramadosPorEndereco(uc.CodigoRua, uc.CodigoMunicipio, uc.CodigoBairro);
        }

        public RetVCrmSolicitacaoDesligDTO RecuperarDesligamentosProgramadosPorEndereco(int? codigoRua, int? codigoMunicipio, int? codigoBairro)
        {
            // This is compared with Fim, so Fim must be in UTC for the cutoff to hold. Shutdowns
            // already under way but not finished are still returned.
            var agora = DateTime.UtcNow;

            // Each null address code drops its own filter, so all three null returns every
            // unfinished shutdown. Results are ordered by start time.
            return new RetVCrmSolicitacaoDesligDTO
            {
                Desligamentos = _contexto.DesligamentoProgramado
                    .Where(d => d.Fim >= agora && (codigoRua == null || d.CodigoRua == codigoRua) && (codigoMunicipio == null || d.CodigoMunicipio == codigoMunicipio) && (codigoBairro == null || d.CodigoBairro == codigoBairro))
                    .OrderBy(d => d.Inicio)
                    .ToList()
            };
        }
    }
}
