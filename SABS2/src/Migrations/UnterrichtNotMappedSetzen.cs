/*
 * Removes the three link columns that tied each Klassenbuches row to a user, a subject and a
 * teacher, together with their foreign keys and indexes. Down rebuilds that structure but cannot
 * restore the values that Up dropped.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UnterrichtNotMappedSetzen : DbMigration
    {
        public override void Up()
        {
            // Constraints go first, then indexes, then columns, because a column still used by a
            // key or an index cannot be dropped.
            DropForeignKey("dbo.Klassenbuches", "erfasst_durch_User_id", "dbo.Users");
            DropForeignKey("dbo.Klassenbuches", "Fach_ID", "dbo.Faches");
            DropForeignKey("dbo.Klassenbuches", "Lehrer_ASV_Id", "dbo.Lehrers");
            DropIndex("dbo.Klassenbuches", new[] { "erfasst_durch_User_id" });
            DropIndex("dbo.Klassenbuches", new[] { "Fach_ID" });
            DropIndex("dbo.Klassenbuches", new[] { "Lehrer_ASV_Id" });
            DropColumn("dbo.Klassenbuches", "erfasst_durch_User_id");
            DropColumn("dbo.Klassenbuches", "Fach_ID");
            DropColumn("dbo.Klassenbuches", "Lehrer_ASV_Id");
        }
        
        public override void Down()
        {
            // Down works in reverse order, since the columns must exist before indexes and keys
            // can refer to them.
            AddColumn("dbo.Klassenbuches", "Lehrer_ASV_Id", c => c.String(maxLength: 128));
            AddColumn("dbo.Klassenbuches", "Fach_ID", c => c.Int(nullable: false));
            AddColumn("dbo.Klassenbuches", "erfasst_durch_User_id", c => c.Int(nullable: false));
            CreateIndex("dbo.Klassenbuches", "Lehrer_ASV_Id");
            CreateIndex("dbo.Klassenbuches", "Fach_ID");
            CreateIndex("dbo.Klassenbuches", "erfasst_durch_User_id");
            AddForeignKey("dbo.Klassenbuches", "Lehrer_ASV_Id", "dbo.Lehrers", "ASV_Id");
            // With cascadeDelete, deleting a Fach or User row also deletes its Klassenbuches rows;
            // the teacher key has no cascade.
            AddForeignKey("dbo.Klassenbuches", "Fach_ID", "dbo.Faches", "ID", cascadeDelete: true);
            AddForeignKey("dbo.Klassenbuches", "erfasst_durch_User_id", "dbo.Users", "User_id", cascadeDelete: true);
        }
    }
}
