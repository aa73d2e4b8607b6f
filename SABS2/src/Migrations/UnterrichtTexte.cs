/*
 * Adds four nullable text columns to Klassenbuches, for a subject name, a teacher id, a teacher
 * name and the recording user's name; all of them are null on existing rows. Down drops them in
 * reverse order, along with their contents.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UnterrichtTexte : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Klassenbuches", "Fachname", c => c.String());
            AddColumn("dbo.Klassenbuches", "LehrerAsvId", c => c.String());
            AddColumn("dbo.Klassenbuches", "LehrerName", c => c.String());
            AddColumn("dbo.Klassenbuches", "erfasst_durch_Username", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Klassenbuches", "erfasst_durch_Username");
            DropColumn("dbo.Klassenbuches", "LehrerName");
            DropColumn("dbo.Klassenbuches", "LehrerAsvId");
            DropColumn("dbo.Klassenbuches", "Fachname");
        }
    }
}
