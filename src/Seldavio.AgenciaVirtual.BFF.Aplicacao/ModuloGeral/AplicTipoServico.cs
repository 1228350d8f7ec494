using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicTipoServico : IAplicTipoServico
    {
        public RetTipoServicoDTO BuscarTodosTipoServico()
        {
            throw new NotImplementedException();
        }
    }
}
