/*
 * Creates the MIBE_Buchung table linked to Schuelers and adds two settings columns to Optionens;
 * Down reverses every step so the schema returns to its prior state.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class MIBE1 : DbMigration
    {
        public override void Up()
        {
            // Each row is keyed by an identity integer; Schueler_ASV_id is required and is both
            // foreign-keyed to Schuelers and indexed, while Lehrer_Mitarbeiter_id may be null and
            // has no constraint.
            CreateTable(
                "dbo.MIBE_Buchung",
                c => new
                    {
                        MIBE_Bu_ID = c.Int(nullable: false, identity: true),
                        MIBE_Datum = c.DateTime(nullable: false),
                        MIBE_DatumZeit = c.DateTime(nullable: false),
                        Schueler_ASV_id = c.String(nullable: false, maxLength: 128),
                        Klassenart_Nummer = c.Int(nullable: false),
                        Fach_Nummer = c.Int(nullable: false),
                        Stunde_Nummer = c.Int(nullable: false),
                        Klasse_Nummer = c.Int(nullable: false),
                        Kursart_Nummer = c.Int(nullable: false),
                        Kurs_Nummer = c.Int(nullable: false),
                        Lehrer_Mitarbeiter_id = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.MIBE_Bu_ID)
                .ForeignKey("dbo.Schuelers", t => t.Schueler_ASV_id)
                .Index(t => t.Schueler_ASV_id);
            
            // nmjet is required, while nmmdbpfad is a nullable string with no length limit.
            AddColumn("dbo.Optionens", "nmjet", c => c.Boolean(nullable: false));
            AddColumn("dbo.Optionens", "nmmdbpfad", c => c.String());
        }
        
        public override void Down()
        {
            // The foreign key and index are removed first, then the columns in reverse order of
            // Up, and the table last.
            DropForeignKey("dbo.MIBE_Buchung", "Schueler_ASV_id", "dbo.Schuelers");
            DropIndex("dbo.MIBE_Buchung", new[] { "Schueler_ASV_id" });
            DropColumn("dbo.Optionens", "nmmdbpfad");
            DropColumn("dbo.Optionens", "nmjet");
            DropTable("dbo.MIBE_Buchung");
        }
    }
}
