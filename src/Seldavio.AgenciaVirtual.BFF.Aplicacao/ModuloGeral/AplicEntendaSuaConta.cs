using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicEntendaSuaConta : IAplicEntendaSuaConta
    {
        public string RecuperarUrlEntendaSuaConta()
        {
            throw new NotImplementedException();
        }
    }
}
