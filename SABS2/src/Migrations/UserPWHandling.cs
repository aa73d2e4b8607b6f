namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UserPWHandling : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Users", "PWmustChange", c => c.Boolean(nullable: false));
            // No admin row here: "Username", "PWHash" and "IsSek" only come with the automatic
            // migration at the end, and Program.Main creates the admin when none exists.
        }
        
        public override void Down()
        {
            DropColumn("dbo.Users", "PWmustChange");
        }
    }
}
