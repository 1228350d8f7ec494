using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicRuas : IAplicRuas
    {
        public RetSubClasseDTO BuscarRuas(CarregarInformacoesRuas dto)
        {
            throw new NotImplementedException();
        }
    }
}
