/*
 * Adds the required integer Gruppe to MIBE_Buchung, which an earlier migration must already have
 * created; Down drops the column.
 */
namespace SABS2.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class MIBEGruppen : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.MIBE_Buchung", "Gruppe", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.MIBE_Buchung", "Gruppe");
        }
    }
}
