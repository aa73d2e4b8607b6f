/*
 * Adds an optional text column Bezeichnung to Unterrichts. Down drops it again and discards any
 * stored values.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Unterrichtsbezeichnung : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Unterrichts", "Bezeichnung", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Unterrichts", "Bezeichnung");
        }
    }
}
