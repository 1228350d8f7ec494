using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicEmpresa : IAplicEmpresa
    {
        public RetBuscaInformacoesEmpresa BuscaInformacoesEmpresa()
        {
            throw new NotImplementedException();
        }

        public Empresa BuscaInformacoesEmpresaApp()
        {
            throw new NotImplementedException();
        }
    }
}
