namespace VELTADEX.PortalCondomino.DAL.Migrations.Auth
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.0")]
    public sealed partial class Budgets_CreatedOn : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Budgets_CreatedOn));
        
        string IMigrationMetadata.Id
        {
            get { return "202004242321448_Budgets_CreatedOn"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
