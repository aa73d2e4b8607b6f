/*
 * Adds the two required boolean settings columns Bef_direkt_drucken and Beu_direkt_drucken to
 * Optionens, and Down drops them again.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class diverses : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Optionens", "Bef_direkt_drucken", c => c.Boolean(nullable: false));
            AddColumn("dbo.Optionens", "Beu_direkt_drucken", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            // The drops run in reverse order of the adds in Up.
            DropColumn("dbo.Optionens", "Beu_direkt_drucken");
            DropColumn("dbo.Optionens", "Bef_direkt_drucken");
        }
    }
}
