/*
 * Adds the Klassenmeldungs table and replaces the trigger on Absenzs with a new function and
 * trigger. After any insert, update or delete on Absenzs, that trigger rebuilds today's automatic
 * class entries. Down drops the table and the new function, then reattaches the older trigger
 * function.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Klassenmeldungen : DbMigration
    {
        public override void Up()
        {
            // Datum is stored with precision 6. ID is an identity column, so inserts leave it out.
            CreateTable(
                "dbo.Klassenmeldungs",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        KlassenID = c.String(),
                        Datum = c.DateTime(nullable: false, precision: 6),
                        Automatisch = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.ID);
            
            // The old trigger is dropped before dept_insert_trigger2 is added, so both are never
            // attached to Absenzs at once.
            Sql("DROP TRIGGER IF EXISTS dept_insert_trigger ON \"Absenzs\" RESTRICT; ");
            // Each call first deletes all rows not dated today and today's automatic rows, so
            // today's manual rows (Automatisch false) survive. It then inserts one row per class
            // that has a student with an Absenz today of Art 0. DISTINCT collapses two absent
            // pupils of one class into a single row.
            Sql("CREATE OR REPLACE FUNCTION dept_insert_notice2() RETURNS trigger AS " +
               " $BODY$" +
               " BEGIN" +
               "   delete FROM  velnelia_sabs2.\"Klassenmeldungs\"  where  \"Datum\" <> current_date;" +
               "   delete FROM  velnelia_sabs2.\"Klassenmeldungs\"  where  \"Datum\" = current_date and \"Automatisch\" = true; " +

                "   insert into velnelia_sabs2.\"Klassenmeldungs\" (\"KlassenID\", \"Datum\", \"Automatisch\")" +
                "SELECT distinct velnelia_sabs2.\"Klasses\".\"KlassenID\", Current_Date as Datum, true as Automatisch FROM velnelia_sabs2.\"Klasses\"  INNER JOIN velnelia_sabs2.\"Schuelers\" ON velnelia_sabs2.\"Klasses\".\"KlassenID\" = velnelia_sabs2.\"Schuelers\".\"Klasse_KlassenID\" INNER JOIN velnelia_sabs2.\"Absenzs\"  ON velnelia_sabs2.\"Schuelers\".\"ASV_id\" = velnelia_sabs2.\"Absenzs\".\"Schueler_ASV_id\"" +
                " WHERE(velnelia_sabs2.\"Absenzs\".\"datum_krank\" = Current_Date AND velnelia_sabs2.\"Absenzs\".\"Art\" = 0);" +

               "  NOTIFY \"trigger event\";" +
               "  RETURN NEW;  " +
               "  END;  " +
               "  $BODY$" +
                " LANGUAGE 'plpgsql' VOLATILE;");
            Sql("CREATE TRIGGER dept_insert_trigger2 After INSERT OR UPDATE OR DELETE on \"Absenzs\" FOR EACH ROW EXECUTE PROCEDURE dept_insert_notice2();");
        }

        public override void Down()
        {
            DropTable("dbo.Klassenmeldungs");
            // CASCADE also removes dept_insert_trigger2, which depends on this function. The
            // trigger created next calls dept_insert_notice, which must already exist.
            Sql("DROP FUNCTION velnelia_sabs2.dept_insert_notice2() cascade;");
            Sql("CREATE TRIGGER dept_insert_trigger After INSERT OR UPDATE OR DELETE on \"Absenzs\" FOR EACH ROW EXECUTE PROCEDURE dept_insert_notice();");
        }
    }
}
