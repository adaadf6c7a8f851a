namespace VELTADEX.DAL.Migrations.Auth
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class UserRequestId : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(UserRequestId));

        string IMigrationMetadata.Id
        {
            get { return "201711230036388_UserRequestId"; }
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
