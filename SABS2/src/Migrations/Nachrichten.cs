/*
 * Entity Framework migration that creates the dbo.Nachrichtens table with two links to dbo.Users
 * and one to dbo.Klasses, and removes it again. Up builds the table, its primary key, foreign keys
 * and indexes in one fluent chain. Down undoes the same objects in reverse order.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Nachrichten : DbMigration
    {
        public override void Up()
        {
            // Both timestamps are non-nullable, so every row must carry a Timestamp_compl value
            // even while Completed is false; precision 6 keeps microseconds.
            CreateTable(
                "dbo.Nachrichtens",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Inhalt = c.String(),
                        Completed = c.Boolean(nullable: false),
                        Archived = c.Boolean(nullable: false),
                        Timestamp_sent = c.DateTime(nullable: false, precision: 6),
                        Timestamp_compl = c.DateTime(nullable: false, precision: 6),
                        Absender_User_id = c.Int(),
                        Erledigt_durch_User_id = c.Int(),
                        Zielklasse_KlassenID = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.Users", t => t.Absender_User_id)
                .ForeignKey("dbo.Users", t => t.Erledigt_durch_User_id)
                .ForeignKey("dbo.Klasses", t => t.Zielklasse_KlassenID)
                .Index(t => t.Absender_User_id)
                .Index(t => t.Erledigt_durch_User_id)
                .Index(t => t.Zielklasse_KlassenID);
        }
        
        public override void Down()
        {
            // Constraints go first, then the indexes on the same three columns, then the table
            // itself, mirroring Up backwards.
            DropForeignKey("dbo.Nachrichtens", "Zielklasse_KlassenID", "dbo.Klasses");
            DropForeignKey("dbo.Nachrichtens", "Erledigt_durch_User_id", "dbo.Users");
            DropForeignKey("dbo.Nachrichtens", "Absender_User_id", "dbo.Users");
            DropIndex("dbo.Nachrichtens", new[] { "Zielklasse_KlassenID" });
            DropIndex("dbo.Nachrichtens", new[] { "Erledigt_durch_User_id" });
            DropIndex("dbo.Nachrichtens", new[] { "Absender_User_id" });
            DropTable("dbo.Nachrichtens");
        }
    }
}
