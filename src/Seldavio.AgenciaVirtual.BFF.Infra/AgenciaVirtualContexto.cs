using Microsoft.EntityFrameworkCore;

namespace Seldavio.AgenciaVirtual.BFF.Infra
{
    public class AgenciaVirtualContexto : DbContext
    {
        public AgenciaVirtualContexto(DbContextOptions<AgenciaVirtualContexto> opcoes) : base(opcoes)
        {
        }
    }
}
