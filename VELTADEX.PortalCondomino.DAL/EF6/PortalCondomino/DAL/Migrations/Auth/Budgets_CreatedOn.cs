/*
 * Adds a nullable CreatedOn date-time column to BudgetRequests, so existing rows get null there;
 * Down drops the column and its values.
 */
namespace VELTADEX.PortalCondomino.DAL.Migrations.Auth
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Budgets_CreatedOn : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.BudgetRequests", "CreatedOn", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.BudgetRequests", "CreatedOn");
        }
    }
}
