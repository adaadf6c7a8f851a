/*
 * Adds two nullable string columns, VATNumber and Metadata, to dbo.Commonholds; Down drops them
 * again in the reverse order.
 */
using System;
using System.Data.Entity.Migrations;

namespace VELTADEX.Documents.Migrations
{
    public sealed partial class CommonholdMetadata : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Commonholds", "VATNumber", c => c.String());
            AddColumn("dbo.Commonholds", "Metadata", c => c.String());
        }
        
        /// <summary>
        /// Dropping the columns discards whatever values they held, so rolling back past this
        /// migration loses that data.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.Commonholds", "Metadata");
            DropColumn("dbo.Commonholds", "VATNumber");
        }
    }
}
