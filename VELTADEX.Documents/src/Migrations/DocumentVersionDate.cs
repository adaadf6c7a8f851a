/*
 * Moves the non-nullable DataEntrada date column from doc.DocumentosExternos to
 * doc.DocumentosExternosVersao, so each version has its own date instead of each document.
 */
using System;
using System.Data.Entity.Migrations;

namespace VELTADEX.Documents.Migrations
{
    public sealed partial class DocumentVersionDate : DbMigration
    {
        public override void Up()
        {
            AddColumn("doc.DocumentosExternosVersao", "DataEntrada", c => c.DateTime(nullable: false));
            // Only the column moves: existing dates are not copied across before the old column is
            // dropped.
            DropColumn("doc.DocumentosExternos", "DataEntrada");
        }
        
        public override void Down()
        {
            // Down moves the column back the same way, adding it before dropping, so version dates
            // are lost too.
            AddColumn("doc.DocumentosExternos", "DataEntrada", c => c.DateTime(nullable: false));
            DropColumn("doc.DocumentosExternosVersao", "DataEntrada");
        }
    }
}
