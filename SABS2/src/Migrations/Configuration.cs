namespace SABS2.Migrations
{
    using System.Data.Entity.Migrations;

    /// <summary>
    /// The explicit migrations (Target = the schema they leave behind) run first; then an
    /// automatic migration brings that schema to the one the entities map. Data loss must be
    /// allowed, as the entities dropped columns of db_anlegen (Absenzdatum, j31, güter20, ...).
    /// </summary>
    internal sealed class Configuration : DbMigrationsConfiguration<SABS2.PGSqlContext>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = true;
            AutomaticMigrationDataLossAllowed = true;
        }
    }
}
