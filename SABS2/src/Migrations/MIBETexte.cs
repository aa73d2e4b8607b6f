/*
 * Migration that adds three text columns to dbo.Optionens; Down drops them in the reverse order Up
 * added them.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class MIBETexte : DbMigration
    {
        public override void Up()
        {
            // c.String() with no maxLength or nullable argument leaves each column nullable, so
            // existing rows get null.
            AddColumn("dbo.Optionens", "Absender", c => c.String());
            AddColumn("dbo.Optionens", "Text_oben", c => c.String());
            AddColumn("dbo.Optionens", "Text_unten", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Optionens", "Text_unten");
            DropColumn("dbo.Optionens", "Text_oben");
            DropColumn("dbo.Optionens", "Absender");
        }
    }
}
