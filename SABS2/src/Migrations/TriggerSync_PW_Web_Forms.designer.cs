namespace SABS2.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class TriggerSync_PW_Web_Forms : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(TriggerSync_PW_Web_Forms));
        
        string IMigrationMetadata.Id
        {
            get { return "201910020438176_TriggerSync_PW_Web_Forms"; }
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
