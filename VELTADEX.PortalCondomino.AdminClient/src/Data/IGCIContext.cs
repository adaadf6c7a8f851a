/*
 * Exposes the main database's tables as Entity Framework sets behind an interface, so the services
 * depend on it rather than on the concrete context. The services shown read through these sets
 * with AsNoTracking and map the rows into portal models. VELTADEXContext implements it, and its
 * SaveChanges comes from DbContext.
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
/// The desktop's main database, as the portal reads it (and queues its e-mails in it).
/// </summary>
public interface IGCIContext
{
    DbSet<TCondominio> TCondominio { get; set; }
    DbSet<TFraccao> TFraccao { get; set; }
    DbSet<TAssembleia> TAssembleia { get; set; }
    DbSet<TPagador> TPagador { get; set; }
    DbSet<PagadoresCondominio> PagadoresCondominio { get; set; }
    DbSet<TConta> TConta { get; set; }
    DbSet<TContaCondom> TContaCondom { get; set; }
    DbSet<TAviso> TAviso { get; set; }
    DbSet<TCredito> TCredito { get; set; }
    DbSet<TRecibo> TRecibo { get; set; }
    DbSet<TLinhasRecibo> TLinhasRecibo { get; set; }
    DbSet<TDespesa> TDespesa { get; set; }
    DbSet<TRubrica> TRubrica { get; set; }
    DbSet<DocumentoExterno> DocumentoExterno { get; set; }
    DbSet<DocumentoExternoContextoNegocioTipo> DocumentoExternoContextoNegocioTipo { get; set; }
    /// <summary>
    /// JobSchedules is the only set named differently from its entity type; the context maps it to
    /// the jobs_schedule table.
    /// </summary>
    DbSet<JobSchedule> JobSchedules { get; set; }

    int SaveChanges();
}
