/*
 * Returns streets sorted by Nome, optionally filtered by municipality and neighbourhood.
 */
using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicRuas : IAplicRuas
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicRuas(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public List<Rua> BuscarRuas(CarregarInformacoesRuas dto)
        {
            return _contexto.Rua
                .Where(r => (dto.CodigoMunicipio == null || r.CodigoMunicipio == dto.CodigoMunicipio) && (dto.CodigoBairro == null || r.CodigoBairro == dto.CodigoBairro))
                .OrderBy(r => r.Nome)
                .ToList();
        }
    }
}
