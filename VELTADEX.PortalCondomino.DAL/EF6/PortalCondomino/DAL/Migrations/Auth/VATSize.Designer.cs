namespace VELTADEX.PortalCondomino.DAL.Migrations.Auth
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class VATSize : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(VATSize));
        
        string IMigrationMetadata.Id
        {
            get { return "201907162201556_VATSize"; }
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
