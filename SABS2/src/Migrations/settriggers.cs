/*
 * Installs a PostgreSQL trigger function that issues NOTIFY on the channel "trigger event", and
 * attaches it to ten tables so that any insert, update or delete there raises that notification.
 * The function must exist before the triggers that call it.
 */
namespace SABS2.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class settriggers : DbMigration
    {
        public override void Up()
        {
            // NOTIFY sends no payload, so a listener learns only that something changed, not which
            // table or row changed. The value from RETURN NEW is ignored in AFTER triggers.
            Sql(@"CREATE OR REPLACE FUNCTION dept_insert_notice() RETURNS trigger AS  $BODY$ BEGIN NOTIFY ""trigger event"";  RETURN NEW;   END;   $BODY$ LANGUAGE 'plpgsql' VOLATILE;");
            // The triggers can all share one name because PostgreSQL only requires trigger names
            // to be unique per table.
            Sql(@"CREATE TRIGGER dept_insert_trigger After INSERT OR UPDATE OR DELETE on ""Absenzs"" FOR EACH ROW EXECUTE PROCEDURE dept_insert_notice();");
            Sql(@"CREATE TRIGGER dept_insert_trigger After INSERT OR UPDATE OR DELETE on ""Sanzimmers"" FOR EACH ROW EXECUTE PROCEDURE dept_insert_notice();");
            Sql(@"CREATE TRIGGER dept_insert_trigger After INSERT OR UPDATE OR DELETE on ""Users"" FOR EACH ROW EXECUTE PROCEDURE dept_insert_notice();");
            Sql(@"CREATE TRIGGER dept_insert_trigger After INSERT OR UPDATE OR DELETE on ""Schuelers"" FOR EACH ROW EXECUTE PROCEDURE dept_insert_notice();");
            Sql(@"CREATE TRIGGER dept_insert_trigger After INSERT OR UPDATE OR DELETE on ""Adresses"" FOR EACH ROW EXECUTE PROCEDURE dept_insert_notice();");
            Sql(@"CREATE TRIGGER dept_insert_trigger After INSERT OR UPDATE OR DELETE on ""Klasses"" FOR EACH ROW EXECUTE PROCEDURE dept_insert_notice();");
            Sql(@"CREATE TRIGGER dept_insert_trigger After INSERT OR UPDATE OR DELETE on ""Optionens"" FOR EACH ROW EXECUTE PROCEDURE dept_insert_notice();");
            Sql(@"CREATE TRIGGER dept_insert_trigger After INSERT OR UPDATE OR DELETE on ""Verspaetungs"" FOR EACH ROW EXECUTE PROCEDURE dept_insert_notice();");



            Sql(@"CREATE TRIGGER dept_insert_trigger After INSERT OR UPDATE OR DELETE on ""Kommunikations"" FOR EACH ROW EXECUTE PROCEDURE dept_insert_notice();");
            Sql(@"CREATE TRIGGER dept_insert_trigger After INSERT OR UPDATE OR DELETE on ""Lehrers"" FOR EACH ROW EXECUTE PROCEDURE dept_insert_notice();");

        }
        
        public override void Down()
        {
            // CASCADE also drops every trigger that depends on the function, so no separate DROP
            // TRIGGER is needed.
            Sql(@"DROP FUNCTION velnelia_sabs2.dept_insert_notice() cascade;");
         
        }
    }
}
