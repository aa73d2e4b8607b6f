/*
 * Adds a text option for the student report to the options table, prefilled with a signature line
 * for guardians, and drops it again on rollback.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Schuelerbericht_Infotext : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Optionens", "Schuelerbericht_Infotext", c => c.String(defaultValue: "\r\n______________________________________________________________\r\nUnterschrift Erziehungsberechtigte\r\n\r\n\r\n"));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Optionens", "Schuelerbericht_Infotext");
        }
    }
}
