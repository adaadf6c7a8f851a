namespace VELTADEX.DAL.Migrations.Auth
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Compacted : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Compacted));

        string IMigrationMetadata.Id
        {
            get { return "201709272235121_Compacted"; }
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
