/*
 * Adds a nullable text column UBezeichnung to Klassenbuches, so existing rows hold null. Down
 * drops it along with any stored text.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UBezeichnung : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Klassenbuches", "UBezeichnung", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Klassenbuches", "UBezeichnung");
        }
    }
}
