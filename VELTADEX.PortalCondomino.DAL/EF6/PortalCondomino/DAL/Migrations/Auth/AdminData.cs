/*
 * Entity Framework 6 migration that adds a dbo.AdminData table keyed by VAT and drops it on
 * rollback.
 */
namespace VELTADEX.PortalCondomino.DAL.Migrations.Auth
{
    using System;
    using System.Data.Entity.Migrations;
    
    public class AdminData : DbMigration
    {
        public override void Up()
        {
            // VAT is non-nullable and capped at 128 characters because it is the primary key,
            // while the other four columns are nullable unbounded strings.
            CreateTable(
                "dbo.AdminData",
                c => new
                    {
                        VAT = c.String(nullable: false, maxLength: 128),
                        Name = c.String(),
                        Company = c.String(),
                        Email = c.String(),
                        Address = c.String(),
                    })
                .PrimaryKey(t => t.VAT);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.AdminData");
        }
    }
}
