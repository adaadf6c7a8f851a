namespace VELTADEX.DAL.Migrations.Auth
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class VATNumberRequests : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(VATNumberRequests));

        string IMigrationMetadata.Id
        {
            get { return "201712292248310_VATNumberRequests"; }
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
