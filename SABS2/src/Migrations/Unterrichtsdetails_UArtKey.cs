/*
 * Adds a required integer Unterrichtsart_Key column to Unterrichts and sets it to 0 on existing
 * rows. Down drops it with its values.
 */
namespace SABS2.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Unterrichtsdetails_UArtKey : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Unterrichts", "Unterrichtsart_Key", c => c.Int(nullable: false, defaultValue: 0));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Unterrichts", "Unterrichtsart_Key");
        }
    }
}
