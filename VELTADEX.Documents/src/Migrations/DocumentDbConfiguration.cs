/*
 * Sets up Entity Framework migrations for DocumentDbContext: only explicit migration classes
 * change the schema, and seeding inserts no rows.
 */
using System.Data.Entity;

using System.Data.Entity.Migrations;

namespace VELTADEX.Documents.Migrations
{
    using VELTADEX.Documents.Models;

    internal sealed class DocumentDbConfiguration : DbMigrationsConfiguration<DocumentDbContext>
    {
        public DocumentDbConfiguration()
        {
            // With this off, model changes that have no migration class are not applied to the
            // database automatically.
            AutomaticMigrationsEnabled = false;
        }

        protected override void Seed(DocumentDbContext context)
        {
        }
    }
}
