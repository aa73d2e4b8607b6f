/*
 * Adds an optional text column Bemerkung with no length limit to Schuelers; Down removes it,
 * discarding any stored text.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Schueler_Bemerkung : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Schuelers", "Bemerkung", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Schuelers", "Bemerkung");
        }
    }
}
