/*
 * Adds the NM_Datenbanken table, with an identity key, server address, root and syno credential
 * columns, and two flags. Down drops it again.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class nmDatabases : DbMigration
    {
        public override void Up()
        {
            // Only nmdb_id and the two boolean flags are NOT NULL. Every string column accepts
            // null.
            CreateTable(
                "dbo.NM_Datenbanken",
                c => new
                    {
                        nmdb_id = c.Int(nullable: false, identity: true),
                        nmdb_serverip = c.String(),
                        nmdb_serverroot = c.Boolean(nullable: false),
                        nmdb_serverroot_user = c.String(),
                        nmdb_serverroot_password = c.String(),
                        nmdb_serversynoid = c.String(),
                        nmdb_serversynopassword = c.String(),
                        nmdb_manual = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.nmdb_id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.NM_Datenbanken");
        }
    }
}
