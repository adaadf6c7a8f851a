/*
 * Entity Framework 6 migration that reverses the link between users and access requests. Users
 * loses RequestId and has UserId renamed to Id, while UserAccessRequests gains a nullable UserId
 * pointing back at Users. It also adds a UserClaims table of per-user claim type and value pairs
 * and moves the Active flag from access requests onto users.
 */
namespace VELTADEX.PortalCondomino.DAL.Migrations.Auth
{
    using System;
    using System.Data.Entity.Migrations;
    
    public class UserStatus : DbMigration
    {
        public override void Up()
        {
            // The old foreign key, index and primary key go first, because the Users key column is
            // renamed and RequestId is dropped later.
            DropForeignKey("dbo.Users", "RequestId", "dbo.UserAccessRequests");
            DropIndex("dbo.Users", new[] { "RequestId" });
            DropPrimaryKey("dbo.Users");
            CreateTable(
                "dbo.UserClaims",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        UserId = c.Int(nullable: false),
                        ClaimType = c.String(nullable: false, maxLength: 50),
                        ClaimValue = c.String(nullable: false, maxLength: 500),
                        CreateDate = c.DateTime(nullable: false),
                        UpdateDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .Index(t => t.UserId);
            
            AddColumn("dbo.UserAccessRequests", "UserId", c => c.Int());
            RenameColumn(table: "dbo.Users", name: "UserId", newName: "Id");
            AddColumn("dbo.Users", "Active", c => c.Boolean(nullable: false));
            AddPrimaryKey("dbo.Users", "Id");
            // The claims' key to Users can only be made once Users has its Id primary key again.
            AddForeignKey("dbo.UserClaims", "UserId", "dbo.Users", "Id", cascadeDelete: true);
            CreateIndex("dbo.UserAccessRequests", "UserId");
            // Unlike the claims key, this one has no cascade, and the nullable column lets a
            // request exist without a user.
            AddForeignKey("dbo.UserAccessRequests", "UserId", "dbo.Users", "Id");
            DropColumn("dbo.UserAccessRequests", "Active");
            DropColumn("dbo.Users", "RequestId");
        }
        
        public override void Down()
        {
            // Down does not copy links back, because UserAccessRequests.UserId is dropped without
            // its values moving into this re-added column.
            AddColumn("dbo.Users", "RequestId", c => c.Int(nullable: false));
            AddColumn("dbo.UserAccessRequests", "Active", c => c.Boolean(nullable: false));
            DropForeignKey("dbo.UserClaims", "UserId", "dbo.Users");
            DropForeignKey("dbo.UserAccessRequests", "UserId", "dbo.Users");
            DropIndex("dbo.UserClaims", new[] { "UserId" });
            DropIndex("dbo.UserAccessRequests", new[] { "UserId" });
            DropPrimaryKey("dbo.Users");
            DropColumn("dbo.Users", "Active");
            RenameColumn(table: "dbo.Users", name: "Id", newName: "UserId");
            DropColumn("dbo.UserAccessRequests", "UserId");
            DropTable("dbo.UserClaims");
            // The UserId primary key is restored only after the rename back, and the RequestId
            // foreign key only after its index.
            AddPrimaryKey("dbo.Users", "UserId");
            CreateIndex("dbo.Users", "RequestId");
            AddForeignKey("dbo.Users", "RequestId", "dbo.UserAccessRequests", "Id", cascadeDelete: true);
        }
    }
}
