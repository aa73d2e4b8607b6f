/*
 * Migration that adds two boolean flags to dbo.Adresses; Down drops them in the opposite order.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Schrifverkehrsverteiler : DbMigration
    {
        public override void Up()
        {
            // Both columns are declared non-nullable, so every row, old or new, must hold true or
            // false.
            AddColumn("dbo.Adresses", "Hauptansprechpartner", c => c.Boolean(nullable: false));
            AddColumn("dbo.Adresses", "im_Verteiler", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Adresses", "im_Verteiler");
            DropColumn("dbo.Adresses", "Hauptansprechpartner");
        }
    }
}
