namespace SABS2.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    using System.Data.Entity;
    using Devart.Data.PostgreSql;

    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class ASP_Identity : IMigrationMetadata
    {
        public ASP_Identity()
        {

        }

        private readonly ResourceManager Resources = new ResourceManager(typeof(ASP_Identity));
        
        string IMigrationMetadata.Id
        {
            get { return "201810240515061_ASP_Identity"; }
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
