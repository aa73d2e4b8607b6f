/*
 * Migration adding a PostgreSQL statement-level trigger that runs dept_insert_notice() after any
 * insert, update or delete on Nachrichtens.
 */
namespace SABS2.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class NachrichtenTrigger : DbMigration
    {
        public override void Up()
        {
	    // The function dept_insert_notice must already exist in the database.
	    Sql("CREATE TRIGGER dept_insert_trigger After INSERT OR UPDATE OR DELETE on \"Nachrichtens\"  EXECUTE PROCEDURE dept_insert_notice();");
        }
        
        public override void Down()
        {
	    Sql("DROP TRIGGER IF EXISTS dept_insert_trigger ON \"Nachrichtens\" RESTRICT; ");
        }
    }
}
