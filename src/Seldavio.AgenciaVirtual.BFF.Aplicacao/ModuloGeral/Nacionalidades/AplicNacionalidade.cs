using System;
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.Nacionalidades;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral.Nacionalidades
{
    public class AplicNacionalidade : IAplicNacionalidade
    {
        public List<RetNacionalidades> BuscarNacionalidades(BuscarNacionalidadeDTO dto)
        {
            throw new NotImplementedException();
        }
    }
}
