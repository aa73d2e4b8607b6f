namespace SABS2.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class db_anlegen : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(db_anlegen));
        
        string IMigrationMetadata.Id
        {
            get { return "201505011503210_db_anlegen"; }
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
            // Nachname, Vorname, Bemerkung and Username are spelled as the entities spell them:
            // EF compares column names without case, PostgreSQL with case.
            CreateTable(
                "dbo.Absenzs",
                c => new
                    {
                        Absenz_id = c.Int(nullable: false, identity: true),
                        Absenzdatum = c.DateTime(nullable: false),
                        letzte_Aenderung = c.DateTime(nullable: false),
                        absenzart = c.Int(nullable: false),
                        Bemerkung = c.String(),
                        j31 = c.Boolean(nullable: false),
                        j31_ph = c.Boolean(nullable: false),
                        j32 = c.Boolean(nullable: false),
                        j32_3 = c.Boolean(nullable: false),
                        ja_ausrede = c.Boolean(nullable: false),
                        ja_grund = c.Boolean(nullable: false),
                        zeit = c.DateTime(nullable: false),
                        total = c.Int(nullable: false),
                        von_ASV = c.String(),
                        von_Expert = c.DateTime(nullable: false),
                        Schueler_ASV_id = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Absenz_id)
                .ForeignKey("dbo.Schuelers", t => t.Schueler_ASV_id)
                .Index(t => t.Schueler_ASV_id);
            
            CreateTable(
                "dbo.Schuelers",
                c => new
                    {
                        ASV_id = c.String(nullable: false, maxLength: 128),
                        Nachname = c.String(nullable: false, maxLength: 128),
                        Vorname = c.String(nullable: false, maxLength: 50),
                        geburtsdatum = c.DateTime(nullable: false),
                        geschlecht = c.String(maxLength: 1),
                        Klasse_KlassenID = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.ASV_id)
                .ForeignKey("dbo.Klasses", t => t.Klasse_KlassenID)
                .Index(t => t.Klasse_KlassenID);
            
            CreateTable(
                "dbo.Adresses",
                c => new
                    {
                        adresse_id = c.Int(nullable: false, identity: true),
                        Adresszusatz = c.String(),
                        Strasse = c.String(),
                        PLZ = c.String(),
                        Ort = c.String(),
                        Schueler_ASV_id = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.adresse_id)
                .ForeignKey("dbo.Schuelers", t => t.Schueler_ASV_id)
                .Index(t => t.Schueler_ASV_id);
            
            CreateTable(
                "dbo.Klasses",
                c => new
                    {
                        KlassenID = c.String(nullable: false, maxLength: 128),
                        Bezeichung = c.String(nullable: false, maxLength: 5),
                        Beschreibung = c.String(),
                        Klassenintern = c.Boolean(nullable: false),
                        letzteAenderungsperson = c.String(maxLength: 128),
                        Klassenleiter_ASV_Id = c.String(maxLength: 128),
                        Absenzanzahl = c.Int(nullable: false),
                        Schule_Schulnummer = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.KlassenID)
                .ForeignKey("dbo.Lehrers", t => t.Klassenleiter_ASV_Id)
                .ForeignKey("dbo.Schules", t => t.Schule_Schulnummer)
                .Index(t => t.Klassenleiter_ASV_Id)
                .Index(t => t.Schule_Schulnummer);
            
            CreateTable(
                "dbo.Lehrers",
                c => new
                    {
                        ASV_Id = c.String(nullable: false, maxLength: 128),
                        anrede = c.String(nullable: false, maxLength: 128),
                        geschlecht = c.String(maxLength: 10),
                        Vorname = c.String(nullable: false, maxLength: 128),
                        Nachname = c.String(nullable: false, maxLength: 128),
                        userText = c.String(maxLength: 128),
                        letztesLogin = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.ASV_Id);
            
            CreateTable(
                "dbo.Schules",
                c => new
                    {
                        Schulnummer = c.Int(nullable: false),
                        Name = c.String(maxLength: 128),
                        Jahresanfang = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Schulnummer);
            
            CreateTable(
                "dbo.Kommunikations",
                c => new
                    {
                        Kommunikation_id = c.Int(nullable: false, identity: true),
                        Kommunikationsart = c.String(),
                        Telefonnummer = c.String(maxLength: 128),
                        Schueler_ASV_id = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.Kommunikation_id)
                .ForeignKey("dbo.Schuelers", t => t.Schueler_ASV_id)
                .Index(t => t.Schueler_ASV_id);
            
            CreateTable(
                "dbo.Sanzimmers",
                c => new
                    {
                        San_id = c.Int(nullable: false, identity: true),
                        anzahlwochen = c.Int(nullable: false),
                        zuVieleAbsenzen = c.Int(nullable: false),
                        datumStart = c.DateTime(nullable: false),
                        datumEnd = c.DateTime(nullable: false),
                        happiness = c.Int(nullable: false),
                        Schueler_ASV_id = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.San_id)
                .ForeignKey("dbo.Schuelers", t => t.Schueler_ASV_id)
                .Index(t => t.Schueler_ASV_id);
            
            CreateTable(
                "dbo.Verspaetungs",
                c => new
                    {
                        Spaet_id = c.Int(nullable: false, identity: true),
                        halbeMin = c.Int(nullable: false),
                        minutenzahl = c.Int(nullable: false),
                        isOW = c.Boolean(nullable: false),
                        Bemerkung = c.String(maxLength: 128),
                        von_Expert = c.DateTime(nullable: false),
                        von_ASV = c.String(maxLength: 128),
                        Schueler_ASV_id = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.Spaet_id)
                .ForeignKey("dbo.Schuelers", t => t.Schueler_ASV_id)
                .Index(t => t.Schueler_ASV_id);
            
            CreateTable(
                "dbo.Optionens",
                c => new
                    {
                        OPtionkey = c.Int(nullable: false),
                        güter20 = c.Boolean(nullable: false),
                        wandermoeglich = c.Boolean(nullable: false),
                        anzahlWochenBevSanZ = c.String(maxLength: 128),
                        AnzahlAbsenzenBevSanZ = c.Int(nullable: false),
                        Schulbeginn = c.DateTime(nullable: false),
                        frueheresSemesterStart = c.DateTime(nullable: false),
                        ph1Start = c.DateTime(nullable: false),
                        herbstferienstart = c.DateTime(nullable: false),
                        skihalbtagStart = c.DateTime(nullable: false),
                        herbstferienende = c.DateTime(nullable: false),
                        ph2start = c.DateTime(nullable: false),
                        weihnachtsferienStart = c.DateTime(nullable: false),
                        ph3start = c.DateTime(nullable: false),
                        sportwochenStart = c.DateTime(nullable: false),
                        sportwochenende = c.DateTime(nullable: false),
                        ph4Start = c.DateTime(nullable: false),
                        skihalbtag = c.DateTime(nullable: false),
                        ph1Ende = c.DateTime(nullable: false),
                        weihnachtsferienende = c.DateTime(nullable: false),
                        frueheresSemesterEnde = c.DateTime(nullable: false),
                        ph2ende = c.DateTime(nullable: false),
                        ph3ende = c.DateTime(nullable: false),
                        ph4End = c.DateTime(nullable: false),
                        Schuljahrende = c.DateTime(nullable: false),
                        sem2start = c.DateTime(nullable: false),
                        sem2end = c.DateTime(nullable: false),
                        buss_time_from = c.String(maxLength: 128),
                        buss_time_to = c.String(maxLength: 128),
                        default_buss_value = c.Boolean(nullable: false),
                        default_buss_time_from = c.String(maxLength: 128),
                        default_buss_time_to = c.String(maxLength: 128),
                        stufe_ferien = c.Boolean(nullable: false),
                        semester_check = c.Boolean(nullable: false),
                        halb1_start = c.DateTime(nullable: false),
                        halb1_end = c.DateTime(nullable: false),
                        halb2_start = c.DateTime(nullable: false),
                        halb2_end = c.DateTime(nullable: false),
                        halb3_start = c.DateTime(nullable: false),
                        halb3_end = c.DateTime(nullable: false),
                        halb4_start = c.DateTime(nullable: false),
                        halb4_end = c.DateTime(nullable: false),
                        ueberschreibeSkihalbtag = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.OPtionkey);
            
            CreateTable(
                "dbo.Sondertags",
                c => new
                    {
                        Datum = c.DateTime(nullable: false),
                        tag_name = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Datum);
            
            CreateTable(
                "dbo.Users",
                c => new
                    {
                        User_id = c.Int(nullable: false, identity: true),
                        Username = c.String(maxLength: 128),
                        passwort = c.String(maxLength: 128),
                        IsAdmin = c.Boolean(nullable: false),
                        canSanz = c.Boolean(nullable: false),
                        Lehrer_ASV_Id = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.User_id)
                .ForeignKey("dbo.Lehrers", t => t.Lehrer_ASV_Id)
                .Index(t => t.Lehrer_ASV_Id);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Users", "Lehrer_ASV_Id", "dbo.Lehrers");
            DropForeignKey("dbo.Verspaetungs", "Schueler_ASV_id", "dbo.Schuelers");
            DropForeignKey("dbo.Sanzimmers", "Schueler_ASV_id", "dbo.Schuelers");
            DropForeignKey("dbo.Kommunikations", "Schueler_ASV_id", "dbo.Schuelers");
            DropForeignKey("dbo.Schuelers", "Klasse_KlassenID", "dbo.Klasses");
            DropForeignKey("dbo.Klasses", "Schule_Schulnummer", "dbo.Schules");
            DropForeignKey("dbo.Klasses", "Klassenleiter_ASV_Id", "dbo.Lehrers");
            DropForeignKey("dbo.Adresses", "Schueler_ASV_id", "dbo.Schuelers");
            DropForeignKey("dbo.Absenzs", "Schueler_ASV_id", "dbo.Schuelers");
            DropIndex("dbo.Users", new[] { "Lehrer_ASV_Id" });
            DropIndex("dbo.Verspaetungs", new[] { "Schueler_ASV_id" });
            DropIndex("dbo.Sanzimmers", new[] { "Schueler_ASV_id" });
            DropIndex("dbo.Kommunikations", new[] { "Schueler_ASV_id" });
            DropIndex("dbo.Klasses", new[] { "Schule_Schulnummer" });
            DropIndex("dbo.Klasses", new[] { "Klassenleiter_ASV_Id" });
            DropIndex("dbo.Adresses", new[] { "Schueler_ASV_id" });
            DropIndex("dbo.Schuelers", new[] { "Klasse_KlassenID" });
            DropIndex("dbo.Absenzs", new[] { "Schueler_ASV_id" });
            DropTable("dbo.Users");
            DropTable("dbo.Sondertags");
            DropTable("dbo.Optionens");
            DropTable("dbo.Verspaetungs");
            DropTable("dbo.Sanzimmers");
            DropTable("dbo.Kommunikations");
            DropTable("dbo.Schules");
            DropTable("dbo.Lehrers");
            DropTable("dbo.Klasses");
            DropTable("dbo.Adresses");
            DropTable("dbo.Schuelers");
            DropTable("dbo.Absenzs");
        }
    }
}
