/*
 * Adds a required integer SSLMode column to Optionens and fills existing rows with 0. Down drops
 * the column and its values.
 */
namespace SABS2.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ESISSSLMode : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Optionens", "SSLMode", c => c.Int(nullable: false, defaultValue: 0));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Optionens", "SSLMode");
        }
    }
}
