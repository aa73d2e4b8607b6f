namespace SABS2.Migrations
{
    using System.Data.Entity.Migrations;

    public partial class UnterrichtTexteKopieren : DbMigration
    {
        public override void Up()
        {
            // Copies the texts in SQL through the link columns, which the next migration drops;
            // the model cannot read them (Fach, Lehrer and erfasst_durch are not mapped). Lehrers
            // has no Kuerzel column before the automatic migration at the end, so the name is
            // stored as "Nachname, Vorname", e.g. "Muster, Anna".
            Sql("UPDATE \"Klassenbuches\" AS k SET \"erfasst_durch_Username\" = u.\"Username\" FROM \"Users\" AS u WHERE u.\"User_id\" = k.\"erfasst_durch_User_id\"");
            Sql("UPDATE \"Klassenbuches\" AS k SET \"Fachname\" = f.\"Fachname\" FROM \"Faches\" AS f WHERE f.\"ID\" = k.\"Fach_ID\"");
            Sql("UPDATE \"Klassenbuches\" AS k SET \"LehrerAsvId\" = l.\"ASV_Id\", \"LehrerName\" = l.\"Nachname\" || ', ' || l.\"Vorname\" FROM \"Lehrers\" AS l WHERE l.\"ASV_Id\" = k.\"Lehrer_ASV_Id\"");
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
