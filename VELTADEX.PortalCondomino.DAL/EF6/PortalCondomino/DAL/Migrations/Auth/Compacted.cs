/*
 * An Entity Framework 6 code-first migration that creates three tables and removes them again. Up
 * builds BudgetRequests, UserAccessRequests and Users, in which a nullable Request_Id links a user
 * to an access request through a foreign key and an index. Down drops these in the reverse order
 * of their dependencies.
 */
namespace VELTADEX.PortalCondomino.DAL.Migrations.Auth
{
    using System;
    using System.Data.Entity.Migrations;
    
    public class Compacted : DbMigration
    {
        public override void Up()
        {
            // None of the Id columns here other than the identity key gets a foreign key, so the
            // database does not check that the ids they hold exist.
            CreateTable(
                "dbo.BudgetRequests",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Building = c.String(nullable: false, maxLength: 100),
                        CustomerEmail = c.String(nullable: false, maxLength: 50),
                        CustomerName = c.String(nullable: false),
                        CustomerPhone = c.String(maxLength: 70),
                        ServiceDescription = c.String(nullable: false, maxLength: 500),
                        ProviderId = c.Int(nullable: false),
                        ServiceRequestStatusId = c.Int(nullable: false),
                        CustomerId = c.Int(nullable: false),
                        CondominiumId = c.Int(nullable: false),
                        UserId = c.Int(nullable: false),
                        ServiceCategoryId = c.Int(nullable: false),
                        ServiceId = c.Int(nullable: false),
                        UnitId = c.Int(nullable: false),
                        Response = c.String(maxLength: 2000),
                    })
                .PrimaryKey(t => t.Id);
            
            // Created before Users because the foreign key defined on Users needs this table to
            // exist already.
            CreateTable(
                "dbo.UserAccessRequests",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CPF = c.String(nullable: false, maxLength: 9),
                        Email = c.String(nullable: false),
                        Name = c.String(maxLength: 50),
                        IsActive = c.Boolean(nullable: false),
                        CustomerId = c.Int(nullable: false),
                        DateRegister = c.DateTime(nullable: false),
                        DateUpdate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Request_Id is declared with c.Int() and no arguments, so it is nullable and a user
            // row can exist without an access request; the index on it backs lookups through the
            // foreign key.
            CreateTable(
                "dbo.Users",
                c => new
                    {
                        UserId = c.Int(nullable: false, identity: true),
                        CPF = c.String(nullable: false, maxLength: 9),
                        Password = c.String(nullable: false, maxLength: 20),
                        DateExpiraSenha = c.DateTime(nullable: false),
                        AccessBlocked = c.Int(nullable: false),
                        AccessId = c.Int(nullable: false),
                        Request_Id = c.Int(),
                    })
                .PrimaryKey(t => t.UserId)
                .ForeignKey("dbo.UserAccessRequests", t => t.Request_Id)
                .Index(t => t.Request_Id);
            
        }
        
        public override void Down()
        {
            // The foreign key goes first, then its index, then Users; dropping UserAccessRequests
            // while Users still referenced it would fail.
            DropForeignKey("dbo.Users", "Request_Id", "dbo.UserAccessRequests");
            DropIndex("dbo.Users", new[] { "Request_Id" });
            DropTable("dbo.Users");
            DropTable("dbo.UserAccessRequests");
            // BudgetRequests has no relationships with the other tables, so where its drop comes
            // in this sequence does not matter.
            DropTable("dbo.BudgetRequests");
        }
    }
}
