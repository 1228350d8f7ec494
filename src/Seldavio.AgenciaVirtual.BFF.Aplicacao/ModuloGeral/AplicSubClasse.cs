using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicSubClasse : IAplicSubClasse
    {
        public RetSubClasseDTO BuscarSubClasse(CarregarInformacoesSubClasse dto)
        {
            throw new NotImplementedException();
        }
    }
}
