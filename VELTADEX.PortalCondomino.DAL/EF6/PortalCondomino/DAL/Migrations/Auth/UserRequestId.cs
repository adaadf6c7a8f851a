/*
 * Entity Framework 6 migration that renames Users.Request_Id to RequestId and makes it required,
 * rebuilding its index and its foreign key to UserAccessRequests around the change, now with
 * cascade delete. Down restores the nullable, non-cascading form.
 */
namespace VELTADEX.PortalCondomino.DAL.Migrations.Auth
{
    using System.Data.Entity.Migrations;
    
    public class UserRequestId : DbMigration
    {
        public override void Up()
        {
            // The foreign key and index come off first so the column can be renamed and retyped,
            // then are recreated under the new name.
            DropForeignKey("dbo.Users", "Request_Id", "dbo.UserAccessRequests");
            DropIndex("dbo.Users", new[] { "Request_Id" });
            RenameColumn(table: "dbo.Users", name: "Request_Id", newName: "RequestId");
            // This step fails if any existing Users row still has a null value here.
            AlterColumn("dbo.Users", "RequestId", c => c.Int(nullable: false));
            CreateIndex("dbo.Users", "RequestId");
            AddForeignKey("dbo.Users", "RequestId", "dbo.UserAccessRequests", "Id", cascadeDelete: true);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Users", "RequestId", "dbo.UserAccessRequests");
            DropIndex("dbo.Users", new[] { "RequestId" });
            AlterColumn("dbo.Users", "RequestId", c => c.Int());
            RenameColumn(table: "dbo.Users", name: "RequestId", newName: "Request_Id");
            CreateIndex("dbo.Users", "Request_Id");
            AddForeignKey("dbo.Users", "Request_Id", "dbo.UserAccessRequests", "Id");
        }
    }
}
