/*
 * Adds the required boolean column Bef_Zeit_uebernehmen to Optionens on upgrade; Down drops it, so
 * any stored values are lost.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class opt_befzeit : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Optionens", "Bef_Zeit_uebernehmen", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Optionens", "Bef_Zeit_uebernehmen");
        }
    }
}
