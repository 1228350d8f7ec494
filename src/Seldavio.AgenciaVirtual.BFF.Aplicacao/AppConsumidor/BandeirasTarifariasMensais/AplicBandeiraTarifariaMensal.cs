using System;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.BandeirasTarifariasMensais
{
    public class AplicBandeiraTarifariaMensal : IAplicBandeiraTarifariaMensal
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicBandeiraTarifariaMensal(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public string RecuperarBandeiraTarifariaMesAtual()
        {
            var mes = DateOnly.FromDateTime(DateTime.Today.AddDays(1 - DateTime.Today.Day));

            return _contexto.BandeiraTarifariaMensal.Where(m => m.Mes == mes)
                .Join(_contexto.BandeiraTarifaria, m => m.CodigoBandeira, b => b.Codigo, (m, b) => b.Nome)
                .FirstOrDefault() ?? throw new Exception("Bandeira tarifária do mês não cadastrada.");
        }
    }
}
