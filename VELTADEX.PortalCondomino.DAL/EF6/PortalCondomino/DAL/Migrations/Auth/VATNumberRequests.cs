/*
 * Renames FiscalNumber to VATNumber in UserAccessRequests; both directions are plain renames, so
 * the stored values survive.
 */
namespace VELTADEX.PortalCondomino.DAL.Migrations.Auth
{
    using System.Data.Entity.Migrations;
    
    public class VATNumberRequests : DbMigration
    {
        public override void Up()
        {
            RenameColumn("dbo.UserAccessRequests", "FiscalNumber", "VATNumber");
        }
        
        public override void Down()
        {
            RenameColumn("dbo.UserAccessRequests", "VATNumber", "FiscalNumber");
        }
    }
}
