/*
 * Adds three columns to Unterrichts: a required inMatrix flag that defaults to false, a required
 * Stunden count that defaults to 0, and a nullable Unterrichtsart text. Down drops them in reverse
 * order.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Unterrichtsdetails : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Unterrichts", "inMatrix", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.Unterrichts", "Stunden", c => c.Int(nullable: false, defaultValue: 0));
            AddColumn("dbo.Unterrichts", "Unterrichtsart", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Unterrichts", "Unterrichtsart");
            DropColumn("dbo.Unterrichts", "Stunden");
            DropColumn("dbo.Unterrichts", "inMatrix");
        }
    }
}
