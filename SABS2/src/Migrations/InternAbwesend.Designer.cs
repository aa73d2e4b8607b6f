using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace SABS2.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class InternAbwesend : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(InternAbwesend));

        string IMigrationMetadata.Id
        {
            get { return "201601081504156_InternAbwesend"; }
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
