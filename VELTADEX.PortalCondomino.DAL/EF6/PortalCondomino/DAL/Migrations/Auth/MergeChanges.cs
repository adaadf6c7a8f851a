/*
 * Both directions are no-ops, so running it only records or removes its migration-history entry.
 */
namespace VELTADEX.PortalCondomino.DAL.Migrations.Auth
{
    using System.Data.Entity.Migrations;
    
    public partial class MergeChanges : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
