/*
 * Entity Framework migration that adds a table of dated entries, each tied to one row of
 * dbo.Schuelers; Up creates the table and Down removes it again.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InternAbwesend : DbMigration
    {
        public override void Up()
        {
            // Schueler_ASV_id is required and capped at 128 characters, so every row must
            // reference a dbo.Schuelers key; precision 6 on Datum keeps fractional seconds.
            CreateTable(
                "dbo.InternAbwesends",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Datum = c.DateTime(nullable: false, precision: 6),
                        Schueler_ASV_id = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.Schuelers", t => t.Schueler_ASV_id)
                .Index(t => t.Schueler_ASV_id);
            
        }
        
        public override void Down()
        {
            // Down undoes Up's steps in reverse order: foreign key first, then index, then table.
            DropForeignKey("dbo.InternAbwesends", "Schueler_ASV_id", "dbo.Schuelers");
            DropIndex("dbo.InternAbwesends", new[] { "Schueler_ASV_id" });
            DropTable("dbo.InternAbwesends");
        }
    }
}
