namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UserPWHandling : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Users", "PWmustChange", c => c.Boolean(nullable: false));
            // The admin row has an explicit id of 0 and PWmustChange set to true. Its stored hash
            // is computed when the migration runs.
            Sql(String.Format ("INSERT INTO velnelia_sabs2.\"Users\" (\"User_id\", \"Username\", \"PWHash\", \"IsAdmin\", \"IsSek\", \"PWmustChange\") VALUES (0, 'admin', '{0}', true, true,true )",SABS2.Code.pwhash.getpwhash("geheim")));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Users", "PWmustChange");
        }
    }
}
