/*
 * Turns the UserName column of Users into VATNumber and adds nullable Name and Email string
 * columns.
 */
namespace VELTADEX.PortalCondomino.DAL.Migrations.Auth
{
    using System;
    using System.Data.Entity.Migrations;
    
    public class UserNameEmail : DbMigration
    {
        public override void Up()
        {
            // A rename, unlike a drop and add, keeps each user's stored value.
            RenameColumn("dbo.Users", "UserName", "VATNumber");
            AddColumn("dbo.Users", "Name", c => c.String());
            AddColumn("dbo.Users", "Email", c => c.String());
        }
        
        public override void Down()
        {
            // Down restores the old column name, but any Email and Name data is lost when those
            // columns are dropped.
            RenameColumn("dbo.Users", "VATNumber", "UserName");
            DropColumn("dbo.Users", "Email");
            DropColumn("dbo.Users", "Name");
        }
    }
}
