/*
 * Changes no schema, so applying or reverting it only adds or removes its migration-history entry.
 */
namespace VELTADEX.PortalCondomino.DAL.Migrations.Auth
{
    using System.Data.Entity.Migrations;
    
    public partial class Empty : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
