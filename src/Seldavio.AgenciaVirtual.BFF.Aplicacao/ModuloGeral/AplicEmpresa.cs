/*
 * Reads the single company record and throws when none exists.
 */
using System;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicEmpresa : IAplicEmpresa
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicEmpresa(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public Empresa BuscaInformacoesEmpresa()
        {
            // When several rows exist, the lowest Codigo wins.
            return _contexto.Empresa.OrderBy(e => e.Codigo).FirstOrDefault() ?? throw new Exception("Dados da empresa não cadastrados.");
        }

        public Empresa BuscaInformacoesEmpresaApp()
        {
            // The app variant returns exactly the same record as BuscaInformacoesEmpresa.
            return BuscaInformacoesEmpresa();
        }
    }
}
