namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class TriggerSync_PW_Web_Forms : DbMigration
    {
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// After an update that changes a web login row's password hash, the function copies it
        /// into the Users row with the same user name and clears the must-change flag. Rows with no
        /// matching user name are left untouched.
        /// </summary>
        public override void Up()
        {
            try
            {
                Sql("CREATE OR REPLACE FUNCTION velnelia_sabs2_id.\"PWChange\"() RETURNS trigger AS " +
                    " $BODY$ BEGIN update  velnelia_sabs2.\"Users\" set \"PWHash\"=NEW.\"PasswordHash\", " +
                    " \"PWmustChange\"=false where \"Username\"=NEW.\"UserName\" " +
                    " and NEW.\"PasswordHash\" IS DISTINCT FROM OLD.\"PasswordHash\"; RETURN NEW; END; " +
                    "  $BODY$ LANGUAGE \"plpgsql\" VOLATILE;");

                Sql("CREATE TRIGGER \"PWChangeTrigger\" AFTER UPDATE ON velnelia_sabs2_id.\"AspNetUsers\"" +
                    " FOR EACH ROW EXECUTE PROCEDURE velnelia_sabs2_id.\"PWChange\"(); ");

            }
            catch (Exception e)
            {
                // The inner exception is logged separately, then the exception is rethrown so the
                // migration fails.
                logger.Error(e.ToString());

                if (e.InnerException != null)
                {
                    logger.Error(e.InnerException.ToString());
                }

                throw;
            }
        }

        /// <summary>
        /// CASCADE also drops the trigger that depends on the function.
        /// </summary>
        public override void Down()
        {
            Sql("DROP FUNCTION velnelia_sabs2_id.\"PWChange\"() cascade;");
        }
    }
}
