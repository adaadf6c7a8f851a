/*
 * Entity Framework 6 migration that creates dbo.UserResetPasswordRequests, one row per reset
 * request with its token, email, sent flag and timestamps. Down drops the table.
 */
namespace VELTADEX.PortalCondomino.DAL.Migrations.Auth
{
    using System;
    using System.Data.Entity.Migrations;
    
    public class UserResetPasswordRequests : DbMigration
    {
        public override void Up()
        {
            // UserId is a required int, but no foreign key or index is declared, so the database
            // does not check it against Users.
            CreateTable(
                "dbo.UserResetPasswordRequests",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        UserId = c.Int(nullable: false),
                        Token = c.String(nullable: false),
                        Email = c.String(nullable: false),
                        Sended = c.Boolean(nullable: false),
                        CreateDate = c.DateTime(nullable: false),
                        UpdateDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.UserResetPasswordRequests");
        }
    }
}
