namespace SABS2.Migrations
{
    using System.Collections.Generic;
    using System.Data.Entity.Migrations;
    using SABS2.Entities;

    public partial class UnterrichtTexteKopieren : DbMigration
    {
        public override void Up()
        {
            // Loads every register entry through the application context and touches each one, so
            // the run time grows with the table.
            IEnumerable<Klassenbuch> unterrichts = Program.ctx.Klassenbuecher;
            foreach (Klassenbuch u in unterrichts)
            {
                // Entries without a recorded user or subject throw here, because only Lehrer is
                // checked for null.
                u.erfasst_durch_Username = u.erfasst_durch.Username;
                u.Fachname = u.Fach.Fachname;
                if(u.Lehrer!=null)
                {
                    u.LehrerAsvId = u.Lehrer.ASV_Id;
                    // Stored as "Nachname, Vorname (Kuerzel)", for example "Muster, Anna (MU)".
                    u.LehrerName = u.Lehrer.Nachname + ", " + u.Lehrer.Vorname + " (" + u.Lehrer.Kuerzel + ")";
                }
            }
            Program.ctx.SaveChanges();
        }
        
        /// <summary>
        /// Intentionally empty: the copied text stays put, and the next migration's Down restores
        /// the links.
        /// </summary>
        public override void Down()
        {
        }
    }
}
