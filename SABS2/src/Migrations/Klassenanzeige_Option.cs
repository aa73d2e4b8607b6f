/*
 * Adds the required boolean column nur_Klasse to the Optionens table on upgrade, and Down drops
 * that same column again.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Klassenanzeige_Option : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Optionens", "nur_Klasse", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Optionens", "nur_Klasse");
        }
    }
}
