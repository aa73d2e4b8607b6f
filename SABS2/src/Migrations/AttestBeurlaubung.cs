/*
 * Migration that adds a per-student table of dated entries and two groups of settings columns, one
 * prefixed "bef" and one "beu", to the options table. Up creates the table and then adds ten
 * columns. Down removes the same objects in reverse order, with the table dropped last.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AttestBeurlaubung : DbMigration
    {
        public override void Up()
        {
            // Each row belongs to exactly one student, because Schueler_ASV_id is required and
            // references dbo.Schuelers. The end column may be null, so a row can have a start
            // without an end. The index on the key serves lookups by student.
            CreateTable(
                "dbo.Attestpflichts",
                c => new
                    {
                        attest_id = c.Int(nullable: false, identity: true),
                        start = c.DateTime(nullable: false),
                        end = c.DateTime(),
                        info = c.String(maxLength: 128),
                        Schueler_ASV_id = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.attest_id)
                .ForeignKey("dbo.Schuelers", t => t.Schueler_ASV_id)
                .Index(t => t.Schueler_ASV_id);
            
            // In each group, the init flag is a non-nullable boolean, while the info text and the
            // three signature-field strings are nullable and have no length limit.
            AddColumn("dbo.Optionens", "bef_init", c => c.Boolean(nullable: false));
            AddColumn("dbo.Optionens", "Bef_Infotext", c => c.String());
            AddColumn("dbo.Optionens", "Bef_Unterschriftenfeld1", c => c.String());
            AddColumn("dbo.Optionens", "Bef_Unterschriftenfeld2", c => c.String());
            AddColumn("dbo.Optionens", "Bef_Unterschriftenfeld3", c => c.String());
            AddColumn("dbo.Optionens", "beu_init", c => c.Boolean(nullable: false));
            AddColumn("dbo.Optionens", "Beu_Infotext", c => c.String());
            AddColumn("dbo.Optionens", "Beu_Unterschriftenfeld1", c => c.String());
            AddColumn("dbo.Optionens", "Beu_Unterschriftenfeld2", c => c.String());
            AddColumn("dbo.Optionens", "Beu_Unterschriftenfeld3", c => c.String());
        }
        
        public override void Down()
        {
            // The constraint and its index are removed first and the table last, so Down mirrors
            // Up step by step.
            DropForeignKey("dbo.Attestpflichts", "Schueler_ASV_id", "dbo.Schuelers");
            DropIndex("dbo.Attestpflichts", new[] { "Schueler_ASV_id" });
            DropColumn("dbo.Optionens", "Beu_Unterschriftenfeld3");
            DropColumn("dbo.Optionens", "Beu_Unterschriftenfeld2");
            DropColumn("dbo.Optionens", "Beu_Unterschriftenfeld1");
            DropColumn("dbo.Optionens", "Beu_Infotext");
            DropColumn("dbo.Optionens", "beu_init");
            DropColumn("dbo.Optionens", "Bef_Unterschriftenfeld3");
            DropColumn("dbo.Optionens", "Bef_Unterschriftenfeld2");
            DropColumn("dbo.Optionens", "Bef_Unterschriftenfeld1");
            DropColumn("dbo.Optionens", "Bef_Infotext");
            DropColumn("dbo.Optionens", "bef_init");
            DropTable("dbo.Attestpflichts");
        }
    }
}
