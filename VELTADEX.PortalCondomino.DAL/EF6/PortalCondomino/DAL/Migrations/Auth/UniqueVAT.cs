/*
 * Enforces unique VATNumber values in Users through the index UK_User_VatNumber; Up fails if
 * duplicate numbers already exist, and Down only drops the index.
 */
namespace VELTADEX.PortalCondomino.DAL.Migrations.Auth
{
    using System.Data.Entity.Migrations;
    
    public partial class UniqueVAT : DbMigration
    {
        public override void Up()
        {
            CreateIndex("dbo.Users", "VATNumber", unique: true, name: "UK_User_VatNumber");
        }
        
        public override void Down()
        {
            DropIndex("dbo.Users", "UK_User_VatNumber");
        }
    }
}
