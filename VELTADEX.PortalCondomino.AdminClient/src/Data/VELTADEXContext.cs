/*
 * Maps the portal's entity classes onto the main database's existing tables for Entity Framework
 * Core. Each set is declared both here and in IGCIContext. OnModelCreating supplies the keys,
 * several of them composite, and the table names of the three entities that don't use the default
 * naming.
 */
using Microsoft.EntityFrameworkCore;
using VELTADEX.PortalCondomino.Entities.Bank;
using VELTADEX.PortalCondomino.Entities.Buildings;
using VELTADEX.PortalCondomino.Entities.Documents;
using VELTADEX.PortalCondomino.Entities.FinantialRecords;
using VELTADEX.PortalCondomino.Entities.Holders;
using VELTADEX.PortalCondomino.Entities.Jobs;

namespace VELTADEX.PortalCondomino.AdminClient.Data;

/// <summary>
/// The tables and columns of the desktop's schema (VELTADEX.DAL's Database/VELTADEX.sql): dbo tables
/// named as the entity classes, columns as their properties; the tables of the schemas jobs, doc
/// and config have their schema as a prefix.
/// </summary>
public class VELTADEXContext : DbContext, IGCIContext
{
    /// <summary>
    /// The options, such as the connection, come from whoever constructs the context; nothing is
    /// configured here.
    /// </summary>
    public VELTADEXContext(DbContextOptions<VELTADEXContext> options) : base(options)
    {
    }

    public DbSet<TCondominio> TCondominio { get; set; }
    public DbSet<TFraccao> TFraccao { get; set; }
    public DbSet<TAssembleia> TAssembleia { get; set; }
    public DbSet<TPagador> TPagador { get; set; }
    public DbSet<PagadoresCondominio> PagadoresCondominio { get; set; }
    public DbSet<TConta> TConta { get; set; }
    public DbSet<TContaCondom> TContaCondom { get; set; }
    public DbSet<TAviso> TAviso { get; set; }
    public DbSet<TCredito> TCredito { get; set; }
    public DbSet<TRecibo> TRecibo { get; set; }
    public DbSet<TLinhasRecibo> TLinhasRecibo { get; set; }
    public DbSet<TDespesa> TDespesa { get; set; }
    public DbSet<TRubrica> TRubrica { get; set; }
    public DbSet<DocumentoExterno> DocumentoExterno { get; set; }
    public DbSet<DocumentoExternoContextoNegocioTipo> DocumentoExternoContextoNegocioTipo { get; set; }
    public DbSet<JobSchedule> JobSchedules { get; set; }

    /// <summary>
    /// Entity Framework calls this when it builds the model. Every entity needs a key set here or
    /// found by convention, or the model cannot be built.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<TCondominio>().HasKey(x => x.CodCondominio);
        // The key is the pair, so a CodFraccao is unique only within its commonhold.
        modelBuilder.Entity<TFraccao>().HasKey(x => new { x.CodFraccao, x.CodCondominio });
        modelBuilder.Entity<TAssembleia>().HasKey(x => x.CodAssembleia);
        modelBuilder.Entity<TPagador>().HasKey(x => x.CodPagador);
        // A row is identified by commonhold, payer and unit together, so one payer may hold
        // several units and one unit may have several payers.
        modelBuilder.Entity<PagadoresCondominio>().HasKey(x => new { x.CodCondominio, x.CodPagador, x.CodFraccao });
        modelBuilder.Entity<TConta>().HasKey(x => x.CodConta);
        modelBuilder.Entity<TContaCondom>().HasKey(x => x.CodContaCondom);
        modelBuilder.Entity<TAviso>().HasKey(x => x.CodAviso);
        modelBuilder.Entity<TCredito>().HasKey(x => x.CodCredito);
        modelBuilder.Entity<TRecibo>().HasKey(x => x.CodRecibo);
        // Receipt lines are keyed by receipt and paid document, so each document appears at most
        // once per receipt.
        modelBuilder.Entity<TLinhasRecibo>().HasKey(x => new { x.CodRecibo, x.CodDoc });
        modelBuilder.Entity<TDespesa>().HasKey(x => x.CodDespesa);
        modelBuilder.Entity<TRubrica>().HasKey(x => x.CodRubrica);
        modelBuilder.Entity<DocumentoExterno>().ToTable("doc_DocumentosExternos").HasKey(x => x.DocumentoID);
        modelBuilder.Entity<DocumentoExternoContextoNegocioTipo>().ToTable("config_DocumentosExternosContextoNegocioTipo").HasKey(x => x.ContextoId);
        // No HasKey here: Entity Framework takes the Id property as the key by convention.
        modelBuilder.Entity<JobSchedule>().ToTable("jobs_schedule");
    }
}
