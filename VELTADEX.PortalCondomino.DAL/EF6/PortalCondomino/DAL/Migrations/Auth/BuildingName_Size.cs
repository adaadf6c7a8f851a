/*
 * Widens BuildingName in UserAccessRequests from 50 to 60 characters.
 */
namespace VELTADEX.PortalCondomino.DAL.Migrations.Auth
{
    using System;
    using System.Data.Entity.Migrations;
    
    public class BuildingName_Size : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.UserAccessRequests", "BuildingName", c => c.String(maxLength: 60));
        }
        
        public override void Down()
        {
            // Narrowing back to 50 may fail on rows whose building name is longer than 50
            // characters.
            AlterColumn("dbo.UserAccessRequests", "BuildingName", c => c.String(maxLength: 50));
        }
    }
}
