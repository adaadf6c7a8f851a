/*
 * Describes the Entity Framework context that the documents code uses. It exposes sets for
 * imported documents and their three lookup tables, plus commonholds, holders, units, unit holder
 * history, meetings and special minutes. It also declares a setup method and a call that returns
 * template variables.
 */
using System.Data.Entity;
using VELTADEX.Documents.Models;
using VELTADEX.Entities.Commonholds;
using VELTADEX.Entities.Meetings;
using VELTADEX.Entities.People;
using VELTADEX.UTL.Interfaces;

namespace VELTADEX.Documents
{
    public interface IDocumentDbContext : IDbContext
    {
        DbSet<Commonhold> Commonholds { get; set; }
        
        DbSet<Holder> Holders { get; set; }
        
        DbSet<ImportedDocumentBusinessArea> ImportedDocumentBusinessAreas { get; set; }
        
        DbSet<ImportedDocumentPropertyType> ImportedDocumentPropertyTypes { get; set; }
        
        DbSet<ImportedDocument> ImportedDocuments { get; set; }
        
        DbSet<ImportedDocumentType> ImportedDocumentTypes { get; set; }
        
        DbSet<Meeting> Meetings { get; set; }
        
        DbSet<SpecialMinute> SpecialMinutes { get; set; }
        
        DbSet<UnitHolderHistory> UnitHoldersHistory { get; set; }
        
        DbSet<Unit> Units { get; set; }
        
        void Initialize();
        
        /// <summary>
        /// Returns one SolverVariablesResponse of commonhold, holder and meeting values; the holder
        /// and assembly codes are nullable, so either may be omitted.
        /// </summary>
        SolverVariablesResponse GetVariablesValues(string codCondominio, int? codPagador, int? codAssembleia);
    }
}
