/*
 * Adds a required Doppelstunden flag to the Optionens table and sets it to false on existing rows.
 * Down drops the column again.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Doppelstunden : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Optionens", "Doppelstunden", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Optionens", "Doppelstunden");
        }
    }
}
