/*
 * Migration that creates dbo.Zugriffsrechts, whose rows each link a row of dbo.Users with a row of
 * dbo.Klasses; Down reverses Up by dropping keys, then indexes, then the table.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Zugriffsrecht : DbMigration
    {
        public override void Up()
        {
            // User_User_id is required while Klasse_KlassenID may be null, so a row can reference
            // a user without any Klasse; each foreign-key column gets its own index.
            CreateTable(
                "dbo.Zugriffsrechts",
                c => new
                    {
                        Zugriff_id = c.Int(nullable: false, identity: true),
                        Klasse_KlassenID = c.String(maxLength: 128),
                        User_User_id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Zugriff_id)
                .ForeignKey("dbo.Klasses", t => t.Klasse_KlassenID)
                .ForeignKey("dbo.Users", t => t.User_User_id)
                .Index(t => t.Klasse_KlassenID)
                .Index(t => t.User_User_id);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Zugriffsrechts", "User_User_id", "dbo.Users");
            DropForeignKey("dbo.Zugriffsrechts", "Klasse_KlassenID", "dbo.Klasses");
            DropIndex("dbo.Zugriffsrechts", new[] { "User_User_id" });
            DropIndex("dbo.Zugriffsrechts", new[] { "Klasse_KlassenID" });
            DropTable("dbo.Zugriffsrechts");
        }
    }
}
