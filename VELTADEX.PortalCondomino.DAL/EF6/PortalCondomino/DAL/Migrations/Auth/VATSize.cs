/*
 * Raises the limit on the required VATNumber column of Users from 9 to 12 characters.
 */
namespace VELTADEX.PortalCondomino.DAL.Migrations.Auth
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class VATSize : DbMigration
    {
        public override void Up()
        {
            // The index must be dropped before the indexed column is altered, then rebuilt under
            // the same name.
            DropIndex("dbo.Users", "UK_User_VatNumber");
            AlterColumn("dbo.Users", "VATNumber", c => c.String(nullable: false, maxLength: 12));
            CreateIndex("dbo.Users", "VATNumber", unique: true, name: "UK_User_VatNumber");
        }
        
        public override void Down()
        {
            DropIndex("dbo.Users", "UK_User_VatNumber");
            // Shrinking back to 9 characters may fail if any stored number is longer.
            AlterColumn("dbo.Users", "VATNumber", c => c.String(nullable: false, maxLength: 9));
            CreateIndex("dbo.Users", "VATNumber", unique: true, name: "UK_User_VatNumber");
        }
    }
}
