using System.Collections.Generic;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao
{
    public static class ExtensaoContexto
    {
        public static Consumidor ConsumidorDaInscricao(this AgenciaVirtualContexto contexto, string inscricao)
        {
            return contexto.Consumidor.FirstOrDefault(c => c.Inscricao == inscricao);
        }

        public static List<Uc> UcsDaInscricao(this AgenciaVirtualContexto contexto, string inscricao)
        {
            return contexto.Uc
                .Where(u => contexto.Consumidor.Any(c => c.Codigo == u.CodigoConsumidor && c.Inscricao == inscricao))
                .OrderBy(u => u.Codigo)
                .ToList();
        }
    }
}
