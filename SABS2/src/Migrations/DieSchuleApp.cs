namespace SABS2.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class DieSchuleApp : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(DieSchuleApp));
        
        string IMigrationMetadata.Id
        {
            get { return "201611161626030_DieSchuleApp"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            AddColumn("dbo.Optionens", "DieSchulApp_Enabled", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.Optionens", "DieSchulApp_Server", c => c.String(defaultValue: "https://www.dieschulapp.de/api/1.0/sickNotes/"));
            AddColumn("dbo.Optionens", "DieSchulApp_Token", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Optionens", "DieSchulApp_Token");
            DropColumn("dbo.Optionens", "DieSchulApp_Server");
            DropColumn("dbo.Optionens", "DieSchulApp_Enabled");
        }
    }
}
