/*
 * Creates the Unterrichts table and two join tables that link each Unterricht row to many Klasses
 * rows and many Schuelers rows. Down removes all three. Up builds Unterrichts first because both
 * join tables reference it. Down works in the opposite direction: foreign keys first, then
 * indexes, then tables.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Unterrichte : DbMigration
    {
        public override void Up()
        {
            // Fach_ID and Lehrkraft_ASV_Id are both required, and their foreign keys have no
            // cascade delete. A subject or teacher row that an Unterricht row still references
            // therefore cannot be deleted.
            CreateTable(
                "dbo.Unterrichts",
                c => new
                    {
                        Unterricht_ID = c.Int(nullable: false, identity: true),
                        Bezeichnung = c.String(),
                        Fach_ID = c.Int(nullable: false),
                        Lehrkraft_ASV_Id = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.Unterricht_ID)
                .ForeignKey("dbo.Faches", t => t.Fach_ID)
                .ForeignKey("dbo.Lehrers", t => t.Lehrkraft_ASV_Id)
                .Index(t => t.Fach_ID)
                .Index(t => t.Lehrkraft_ASV_Id);
            
            // The composite primary key allows each class at most once per Unterricht. Cascade
            // delete on both sides removes a link row when either its Unterricht row or its Klasse
            // row is deleted.
            CreateTable(
                "dbo.UnterrichtKlasses",
                c => new
                    {
                        Unterricht_Unterricht_ID = c.Int(nullable: false),
                        Klasse_KlassenID = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => new { t.Unterricht_Unterricht_ID, t.Klasse_KlassenID })
                .ForeignKey("dbo.Unterrichts", t => t.Unterricht_Unterricht_ID, cascadeDelete: true)
                .ForeignKey("dbo.Klasses", t => t.Klasse_KlassenID, cascadeDelete: true)
                .Index(t => t.Unterricht_Unterricht_ID)
                .Index(t => t.Klasse_KlassenID);
            
            // This table has the same shape as the class links. For example, deleting Unterricht 5
            // removes every UnterrichtSchuelers row with Unterricht_Unterricht_ID 5, while the
            // Schuelers rows themselves stay.
            CreateTable(
                "dbo.UnterrichtSchuelers",
                c => new
                    {
                        Unterricht_Unterricht_ID = c.Int(nullable: false),
                        Schueler_ASV_id = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => new { t.Unterricht_Unterricht_ID, t.Schueler_ASV_id })
                .ForeignKey("dbo.Unterrichts", t => t.Unterricht_Unterricht_ID, cascadeDelete: true)
                .ForeignKey("dbo.Schuelers", t => t.Schueler_ASV_id, cascadeDelete: true)
                .Index(t => t.Unterricht_Unterricht_ID)
                .Index(t => t.Schueler_ASV_id);
            
        }
        
        public override void Down()
        {
            // All six foreign keys are dropped first, because the tables below cannot be dropped
            // while constraints still reference them.
            DropForeignKey("dbo.UnterrichtSchuelers", "Schueler_ASV_id", "dbo.Schuelers");
            DropForeignKey("dbo.UnterrichtSchuelers", "Unterricht_Unterricht_ID", "dbo.Unterrichts");
            DropForeignKey("dbo.Unterrichts", "Lehrkraft_ASV_Id", "dbo.Lehrers");
            DropForeignKey("dbo.UnterrichtKlasses", "Klasse_KlassenID", "dbo.Klasses");
            DropForeignKey("dbo.UnterrichtKlasses", "Unterricht_Unterricht_ID", "dbo.Unterrichts");
            DropForeignKey("dbo.Unterrichts", "Fach_ID", "dbo.Faches");
            DropIndex("dbo.UnterrichtSchuelers", new[] { "Schueler_ASV_id" });
            DropIndex("dbo.UnterrichtSchuelers", new[] { "Unterricht_Unterricht_ID" });
            DropIndex("dbo.UnterrichtKlasses", new[] { "Klasse_KlassenID" });
            DropIndex("dbo.UnterrichtKlasses", new[] { "Unterricht_Unterricht_ID" });
            DropIndex("dbo.Unterrichts", new[] { "Lehrkraft_ASV_Id" });
            DropIndex("dbo.Unterrichts", new[] { "Fach_ID" });
            // The join tables are dropped before Unterrichts, the table they both point to.
            DropTable("dbo.UnterrichtSchuelers");
            DropTable("dbo.UnterrichtKlasses");
            DropTable("dbo.Unterrichts");
        }
    }
}
