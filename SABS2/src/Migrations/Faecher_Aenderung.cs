/*
 * Makes Faches.ID a plain integer key without identity, so new subject rows must supply their own
 * ID. Down restores the auto-numbered identity.
 */
namespace SABS2.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Faecher_Aenderung : DbMigration
    {
        public override void Up()
        {
            // Both foreign keys that point at Faches.ID are dropped first, because the primary key
            // cannot be dropped while other tables still reference it.
            DropForeignKey("dbo.Unterrichts", "Fach_ID", "dbo.Faches");
            DropForeignKey("dbo.Klassenbuches", "Fach_ID", "dbo.Faches");
            DropPrimaryKey("dbo.Faches");
            AlterColumn("dbo.Faches", "ID", c => c.Int(nullable: false, identity: false));
            // The key and both foreign keys are re-created after the column change, which restores
            // the same constraints as before.
            AddPrimaryKey("dbo.Faches", "ID");
            AddForeignKey("dbo.Unterrichts", "Fach_ID", "dbo.Faches", "ID");
            AddForeignKey("dbo.Klassenbuches", "Fach_ID", "dbo.Faches", "ID");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Klassenbuches", "Fach_ID", "dbo.Faches");
            DropForeignKey("dbo.Unterrichts", "Fach_ID", "dbo.Faches");
            DropPrimaryKey("dbo.Faches");
            AlterColumn("dbo.Faches", "ID", c => c.Int(nullable: false, identity: true));
            AddPrimaryKey("dbo.Faches", "ID");
            AddForeignKey("dbo.Klassenbuches", "Fach_ID", "dbo.Faches", "ID");
            AddForeignKey("dbo.Unterrichts", "Fach_ID", "dbo.Faches", "ID");
        }
    }
}
