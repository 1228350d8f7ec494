/*
 * Entity Framework Core context that exposes each domain table or view as a DbSet. These cover
 * users, consumers, Ucs, address lookups, tariffs and taxes, invoices, microgeneration, service
 * requests and continuity indicators. The provider and connection arrive only through the
 * constructor's options, so whoever registers the context decides them.
 */
using Microsoft.EntityFrameworkCore;
using Seldavio.AgenciaVirtual.BFF.Dominio;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Infra
{
    public class AgenciaVirtualContexto : DbContext
    {
        /// <summary>
        /// Passes the options to DbContext and adds no model configuration of its own. Mapping
        /// therefore comes from EF Core conventions and from data annotations such as the Key and
        /// DatabaseGenerated attributes on Uc, Tarifa and the other lookup entities.
        /// </summary>
        public AgenciaVirtualContexto(DbContextOptions<AgenciaVirtualContexto> opcoes) : base(opcoes)
        {
        }

        /// <summary>
        /// Without a Table attribute, EF Core uses each DbSet property name as the default table
        /// name, so renaming a property here changes the table it maps to.
        /// </summary>
        public DbSet<Usuario> Usuario { get; set; }
        public DbSet<Consumidor> Consumidor { get; set; }
        public DbSet<Uc> Uc { get; set; }
        public DbSet<ParamComOutros> ParamComOutros { get; set; }
        public DbSet<TipoServico> TipoServico { get; set; }
        public DbSet<Atendimento> Atendimento { get; set; }
        public DbSet<Regiao> Regiao { get; set; }
        public DbSet<Bairros> Bairros { get; set; }
        public DbSet<Rua> Rua { get; set; }
        public DbSet<Classe> Classe { get; set; }
        public DbSet<SubClasse> SubClasse { get; set; }
        public DbSet<Nacionalidade> Nacionalidade { get; set; }
        public DbSet<DiasVenc> DiasVenc { get; set; }
        public DbSet<Tarifa> Tarifa { get; set; }
        public DbSet<BandeiraTarifaria> BandeiraTarifaria { get; set; }
        public DbSet<BandeiraTarifariaMensal> BandeiraTarifariaMensal { get; set; }
        public DbSet<AliquotaIcms> AliquotaIcms { get; set; }
        public DbSet<AliquotaPisCofins> AliquotaPisCofins { get; set; }
        public DbSet<Equipamento> Equipamento { get; set; }
        public DbSet<Empresa> Empresa { get; set; }
        public DbSet<DocsIntegracao> DocsIntegracao { get; set; }
        public DbSet<Fatura> Fatura { get; set; }
        public DbSet<FaturaItem> FaturaItem { get; set; }
        /// <summary>
        /// UcMicrogeracao gets all its properties from DadosUcMicrogeracaoDTO, so editing that DTO
        /// changes this entity's mapped columns.
        /// </summary>
        public DbSet<UcMicrogeracao> UcMicrogeracao { get; set; }
        public DbSet<MicrogeracaoMensal> MicrogeracaoMensal { get; set; }
        public DbSet<MicrogeracaoRateio> MicrogeracaoRateio { get; set; }
        public DbSet<ArquivoAtendimento> ArquivoAtendimento { get; set; }
        public DbSet<EquipamentoDanificado> EquipamentoDanificado { get; set; }
        public DbSet<Leitura> Leitura { get; set; }
        public DbSet<CalendarioLeitura> CalendarioLeitura { get; set; }
        public DbSet<UcAdicionada> UcAdicionada { get; set; }
        public DbSet<ConvenioUc> ConvenioUc { get; set; }
        public DbSet<VUseDocs> VUseDocs { get; set; }
        public DbSet<DesligamentoProgramado> DesligamentoProgramado { get; set; }
        /// <summary>
        /// These entities, like Leitura and MicrogeracaoMensal, expose an Id property that EF Core
        /// takes as the key by convention, unlike Uc and the lookups, which mark Codigo with Key.
        /// </summary>
        public DbSet<IndicadorConjunto> IndicadorConjunto { get; set; }
        public DbSet<IndicadorUc> IndicadorUc { get; set; }
    }
}
