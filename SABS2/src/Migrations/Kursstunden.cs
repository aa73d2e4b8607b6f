namespace SABS2.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Kursstunden : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Kursstunden));
        
        string IMigrationMetadata.Id
        {
            get { return "201607271626156_Kursstunden"; }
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
            CreateTable(
                "dbo.Kursstundens",
                c => new
                    {
                        Kursstunden_ID = c.Int(nullable: false, identity: true),
                        Kurs_Stunde = c.String(),
                        KursEintrag_ID = c.Int(nullable: false),
                        ZeitEintrag_ID = c.Boolean(nullable: false),
                        HausArbeitEintrag_ID = c.Boolean(nullable: false),
                        Fehlstunde_ID = c.Boolean(nullable: false),
                        SchulBefreiung_ID = c.Boolean(nullable: false),
                        UnentschBg_ID = c.Boolean(nullable: false),
                        EntschBg_ID = c.Boolean(nullable: false),
                        UnentschZuspaet_ID = c.Boolean(nullable: false),
                        EntschZuspaet_ID = c.Boolean(nullable: false),
                        UnentschVz = c.Boolean(nullable: false),
                        EntschVz = c.Boolean(nullable: false),
                        UnentschNb = c.Boolean(nullable: false),
                        EntschNb = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Kursstunden_ID);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.Kursstundens");
        }
    }
}
