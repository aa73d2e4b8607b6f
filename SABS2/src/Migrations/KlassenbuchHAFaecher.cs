/*
 * Creates the subject, homework and class-book lesson tables with their keys, foreign keys and
 * indexes, and Down removes them again in reverse dependency order. Klassenbuches links each
 * lesson to a user, a subject, a class and a teacher, and Hausaufgabes links each homework entry
 * to a user and a lesson. The migration Id and target model come from the designer part of the
 * same class.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class KlassenbuchHAFaecher : DbMigration
    {
        /// <summary>
        /// Every key is an identity int and every foreign key column is nullable, so a row can be
        /// inserted without any referenced row.
        /// </summary>
        public override void Up()
        {
            // Faches has no foreign keys and is referenced only by Klassenbuches.Fach_ID, which is
            // nullable, so a lesson can be logged without a subject. Fachname is spelled as in the
            // entity Fach (EF compares column names without case, PostgreSQL with case).
            CreateTable(
                "dbo.Faches",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Fachname = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            // UStunde_ID ties a homework entry to its lesson row. ZeitpunktErstellung is required
            // while ZeitpunktErledigung may stay null, and both keep six fractional-second digits.
            CreateTable(
                "dbo.Hausaufgabes",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Anzeigetext = c.String(),
                        ZeitpunktErstellung = c.DateTime(nullable: false, precision: 6),
                        ZeitpunktErledigung = c.DateTime(precision: 6),
                        erfasst_durch_User_id = c.Int(),
                        UStunde_ID = c.Int(),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.Users", t => t.erfasst_durch_User_id)
                .ForeignKey("dbo.Klassenbuches", t => t.UStunde_ID)
                .Index(t => t.erfasst_durch_User_id)
                .Index(t => t.UStunde_ID);
            
            // Klasse_KlassenID and Lehrer_ASV_Id are strings capped at 128 characters because they
            // reference string keys, and each foreign key column gets its own index.
            CreateTable(
                "dbo.Klassenbuches",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Datum_Stunde = c.DateTime(nullable: false, precision: 6),
                        Stunde = c.Int(nullable: false),
                        Lerninhalt = c.String(),
                        LeStatDokumentiertZeitpunkt = c.DateTime(nullable: false, precision: 6),
                        erfasst_durch_User_id = c.Int(),
                        Fach_ID = c.Int(),
                        Klasse_KlassenID = c.String(maxLength: 128),
                        Lehrer_ASV_Id = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.Users", t => t.erfasst_durch_User_id)
                .ForeignKey("dbo.Faches", t => t.Fach_ID)
                .ForeignKey("dbo.Klasses", t => t.Klasse_KlassenID)
                .ForeignKey("dbo.Lehrers", t => t.Lehrer_ASV_Id)
                .Index(t => t.erfasst_durch_User_id)
                .Index(t => t.Fach_ID)
                .Index(t => t.Klasse_KlassenID)
                .Index(t => t.Lehrer_ASV_Id);
            
        }
        
        /// <summary>
        /// Constraints are dropped first, then indexes, then tables, because a table cannot be
        /// dropped while a foreign key still refers to it.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.Klassenbuches", "Lehrer_ASV_Id", "dbo.Lehrers");
            DropForeignKey("dbo.Klassenbuches", "Klasse_KlassenID", "dbo.Klasses");
            DropForeignKey("dbo.Hausaufgabes", "UStunde_ID", "dbo.Klassenbuches");
            DropForeignKey("dbo.Klassenbuches", "Fach_ID", "dbo.Faches");
            DropForeignKey("dbo.Klassenbuches", "erfasst_durch_User_id", "dbo.Users");
            DropForeignKey("dbo.Hausaufgabes", "erfasst_durch_User_id", "dbo.Users");
            DropIndex("dbo.Klassenbuches", new[] { "Lehrer_ASV_Id" });
            DropIndex("dbo.Klassenbuches", new[] { "Klasse_KlassenID" });
            DropIndex("dbo.Klassenbuches", new[] { "Fach_ID" });
            DropIndex("dbo.Klassenbuches", new[] { "erfasst_durch_User_id" });
            DropIndex("dbo.Hausaufgabes", new[] { "UStunde_ID" });
            DropIndex("dbo.Hausaufgabes", new[] { "erfasst_durch_User_id" });
            // Klassenbuches must go before Faches, which it references, and Hausaufgabes no longer
            // depends on it once its foreign keys are gone.
            DropTable("dbo.Klassenbuches");
            DropTable("dbo.Hausaufgabes");
            DropTable("dbo.Faches");
        }
    }
}
