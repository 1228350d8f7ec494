using Microsoft.EntityFrameworkCore;
using Seldavio.AgenciaVirtual.BFF.Dominio;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Infra
{
    public class AgenciaVirtualContexto : DbContext
    {
        public AgenciaVirtualContexto(DbContextOptions<AgenciaVirtualContexto> opcoes) : base(opcoes)
        {
        }

        public DbSet<Usuario> Usuario { get; set; }
        public DbSet<Consumidor> Consumidor { get; set; }
        public DbSet<Uc> Uc { get; set; }
        public DbSet<ParamComOutros> ParamComOutros { get; set; }
        public DbSet<TipoServico> TipoServico { get; set; }
        public DbSet<Dominio.Atendimentos.Atendimento> Atendimento { get; set; }
    }
}
