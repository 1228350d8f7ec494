/*
 * Returns the parameters row from the context, unchanged.
 */
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicParamComOutros : IAplicParamComOutros
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicParamComOutros(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public ParamComOutros BuscarParamComOutros()
        {
            // Returns whatever Parametros() gives, with no null check here.
            return _contexto.Parametros();
        }
    }
}
