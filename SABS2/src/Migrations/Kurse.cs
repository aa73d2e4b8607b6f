/*
 * Creates course tables for a schema migration: course dates, courses with an optional teacher,
 * and a student–course join table, then links absence rows to a course date. Down undoes Up in
 * reverse dependency order, so constraints go before the tables and the column they reference.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Kurse : DbMigration
    {
        /// <summary>
        /// The Id in the metadata class, a timestamp prefix plus the name, fixes this migration's
        /// place in the applied-migration order.
        /// </summary>
        public override void Up()
        {
            // Kurs_Kurs_ID is nullable, so a course date can exist without a course.
            CreateTable(
                "dbo.Kurstermins",
                c => new
                    {
                        Kurstermin_ID = c.Int(nullable: false, identity: true),
                        Bezeichnung = c.String(),
                        Datum = c.DateTime(nullable: false, precision: 6),
                        Zeit = c.String(),
                        Kurs_Kurs_ID = c.Int(),
                    })
                .PrimaryKey(t => t.Kurstermin_ID)
                .ForeignKey("dbo.Kurs", t => t.Kurs_Kurs_ID)
                .Index(t => t.Kurs_Kurs_ID);
            
            // The teacher key is a string of at most 128 characters so it can be indexed and used
            // as a foreign key.
            CreateTable(
                "dbo.Kurs",
                c => new
                    {
                        Kurs_ID = c.Int(nullable: false, identity: true),
                        Kursbezeichnung = c.String(),
                        Beschreibung = c.String(),
                        Kursleiter_ASV_Id = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Kurs_ID)
                .ForeignKey("dbo.Lehrers", t => t.Kursleiter_ASV_Id)
                .Index(t => t.Kursleiter_ASV_Id);
            
            // The composite key allows each student at most once per course; cascade delete
            // removes enrollment rows when their course or student is deleted.
            CreateTable(
                "dbo.KursSchuelers",
                c => new
                    {
                        Kurs_Kurs_ID = c.Int(nullable: false),
                        Schueler_ASV_id = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => new { t.Kurs_Kurs_ID, t.Schueler_ASV_id })
                .ForeignKey("dbo.Kurs", t => t.Kurs_Kurs_ID, cascadeDelete: true)
                .ForeignKey("dbo.Schuelers", t => t.Schueler_ASV_id, cascadeDelete: true)
                .Index(t => t.Kurs_Kurs_ID)
                .Index(t => t.Schueler_ASV_id);
            
            // The new column is nullable, so existing absence rows get NULL and need no default
            // value.
            AddColumn("dbo.Absenzs", "Kurstermin_Kurstermin_ID", c => c.Int());
            CreateIndex("dbo.Absenzs", "Kurstermin_Kurstermin_ID");
            AddForeignKey("dbo.Absenzs", "Kurstermin_Kurstermin_ID", "dbo.Kurstermins", "Kurstermin_ID");
        }
        
        /// <summary>
        /// Foreign keys are dropped first, because tables and indexed columns they reference cannot
        /// be dropped while the constraints exist.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.KursSchuelers", "Schueler_ASV_id", "dbo.Schuelers");
            DropForeignKey("dbo.KursSchuelers", "Kurs_Kurs_ID", "dbo.Kurs");
            DropForeignKey("dbo.Kurstermins", "Kurs_Kurs_ID", "dbo.Kurs");
            DropForeignKey("dbo.Kurs", "Kursleiter_ASV_Id", "dbo.Lehrers");
            DropForeignKey("dbo.Absenzs", "Kurstermin_Kurstermin_ID", "dbo.Kurstermins");
            DropIndex("dbo.KursSchuelers", new[] { "Schueler_ASV_id" });
            DropIndex("dbo.KursSchuelers", new[] { "Kurs_Kurs_ID" });
            DropIndex("dbo.Kurs", new[] { "Kursleiter_ASV_Id" });
            DropIndex("dbo.Kurstermins", new[] { "Kurs_Kurs_ID" });
            DropIndex("dbo.Absenzs", new[] { "Kurstermin_Kurstermin_ID" });
            // The column is dropped only after its index and foreign key are gone.
            DropColumn("dbo.Absenzs", "Kurstermin_Kurstermin_ID");
            // The join table goes before Kurs, which it referenced.
            DropTable("dbo.KursSchuelers");
            DropTable("dbo.Kurs");
            DropTable("dbo.Kurstermins");
        }
    }
}
