/*
 * Moves a document's location and version number out of doc.DocumentosExternos into a new child
 * table, doc.DocumentosExternosVersao, with one row per version. It also gives each document a
 * Nome of at most 50 characters. Down restores the two columns and removes the table. No data is
 * copied between the tables in either direction.
 */
using System;
using System.Data.Entity.Migrations;

namespace VELTADEX.Documents.Migrations
{
    public sealed partial class RestoreMigrations : DbMigration
    {
        public override void Up()
        {
            // Deleting a document cascades to its version rows, and DocumentoID is indexed for
            // that foreign key.
            CreateTable(
                "doc.DocumentosExternosVersao",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        DocumentoID = c.Int(nullable: false),
                        Localizacao = c.String(nullable: false),
                        Versao = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("doc.DocumentosExternos", t => t.DocumentoID, cascadeDelete: true)
                .Index(t => t.DocumentoID);
            
            AddColumn("doc.DocumentosExternos", "Nome", c => c.String(maxLength: 50));
            // The old Localizacao and Versao values are dropped without being copied into the new
            // table.
            DropColumn("doc.DocumentosExternos", "Localizacao");
            DropColumn("doc.DocumentosExternos", "Versao");
        }
        
        public override void Down()
        {
            AddColumn("doc.DocumentosExternos", "Versao", c => c.Int(nullable: false));
            AddColumn("doc.DocumentosExternos", "Localizacao", c => c.String(nullable: false));
            // The foreign key and index are dropped before DropTable so that the table can be
            // removed.
            DropForeignKey("doc.DocumentosExternosVersao", "DocumentoID", "doc.DocumentosExternos");
            DropIndex("doc.DocumentosExternosVersao", new[] { "DocumentoID" });
            DropColumn("doc.DocumentosExternos", "Nome");
            DropTable("doc.DocumentosExternosVersao");
        }
    }
}
