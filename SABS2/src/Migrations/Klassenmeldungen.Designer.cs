namespace SABS2.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class Klassenmeldungen : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Klassenmeldungen));
        
        string IMigrationMetadata.Id
        {
            get { return "201711271848420_Klassenmeldungen"; }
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
