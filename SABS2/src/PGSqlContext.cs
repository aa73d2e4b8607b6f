/*
 * Provides the Entity Framework context for the PostgreSQL database, plus static helpers that
 * build the Devart connection from Program.GlobalData.SABSPGServer and a fixed schema. The same
 * connection string feeds the context constructor, the alerter test and Notify. Alert events
 * received by the listener call Program.context_erneuern. The query methods build per-day lists of
 * absences, sick-room visits and bookings, and manage class access rights. Several methods read
 * and save through the shared Program.ctx rather than the instance they are called on, so their
 * results depend on that shared context's state.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Data.Entity;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using SABS2.Entities;
using System.Data.Entity.Infrastructure;

namespace SABS2
{
    /// <summary>
    /// The DbSet properties map entity sets; the remaining members are either static connection and
    /// alerter helpers or queries that combine database filtering with in-memory steps.
    /// </summary>
    public class PGSqlContext : DbContext
    {
        public static void PgSqlAlerter_Test()
        {
            string events = "event1,event2,trigger event";
            // The alerter listens for each comma-separated name in events on its own connection;
            // only after Start does it raise Alert or Stopped.
            PgSqlAlerter recipient = new PgSqlAlerter(
              new PgSqlConnection(String.Format("user id={0};password={1};host={2};port={3};database={4};Schema={5};character set=utf8", Program.GlobalData.SABSPGServer.DBUser, Program.GlobalData.SABSPGServer.DBPasswort, Program.GlobalData.SABSPGServer.server, Program.GlobalData.SABSPGServer.port, Program.GlobalData.SABSPGServer.Datenbank, "velnelia_sabs2")), events);
            // Every received alert, whatever its event name, goes to recipient_Alert.
            recipient.Alert += new PgSqlAlerterAlertEventHandler(recipient_Alert);
            recipient.Stopped += new PgSqlAlerterStoppedEventHandler(recipient_Stopped);
            recipient.Start();
            Console.WriteLine("The waiting process has been started");
        }

        public static void Notify()
        {
            PgSqlConnection connection = new PgSqlConnection(String.Format("user id={0};password={1};host={2};port={3};database={4};Schema={5};character set=utf8", Program.GlobalData.SABSPGServer.DBUser, Program.GlobalData.SABSPGServer.DBPasswort, Program.GlobalData.SABSPGServer.server, Program.GlobalData.SABSPGServer.port, Program.GlobalData.SABSPGServer.Datenbank, "velnelia_sabs2"));
            // Signal sends each named event through the alerter's connection, and a listener
            // started by PgSqlAlerter_Test receives the matching names.
            PgSqlAlerter alerter = new PgSqlAlerter();
            alerter.Connection = connection;
            alerter.Signal("event1");
            alerter.Signal("event2,event1");
            alerter.Signal("unknown event");
        }

        public static void recipient_Alert(object sender, PgSqlAlerterAlertEventArgs e)
        {
            Program.context_erneuern();
        }

        public static void recipient_Stopped(object sender, PgSqlAlerterStoppedEventArgs e)
        {
            Console.WriteLine("The waiting process has been stopped");
        }

        public static DbConnection getcon()
        {
            // The provider is resolved by its invariant name, so the Devart provider must be
            // registered with DbProviderFactories or this call fails.
            DbConnection con; con = DbProviderFactories.GetFactory("Devart.Data.PostgreSql").CreateConnection();
            con.ConnectionString = String.Format("user id={0};password={1};host={2};port={3};database={4};Schema={5};character set=utf8", Program.GlobalData.SABSPGServer.DBUser, Program.GlobalData.SABSPGServer.DBPasswort, Program.GlobalData.SABSPGServer.server, Program.GlobalData.SABSPGServer.port, Program.GlobalData.SABSPGServer.Datenbank, "velnelia_sabs2");
               return con;
        }

        /// <summary>
        /// Passing false means disposing the context does not dispose the connection created by
        /// getcon.
        /// </summary>
        public PGSqlContext(): base(getcon(), false)
        {            
            
        }

        /// <summary>
        /// owns is handed to the base context and decides whether disposing the context also
        /// disposes con.
        /// </summary>
        public PGSqlContext(DbConnection con, bool owns): base(con,owns)
        {
            
        }

        public DbSet<Schueler> Schuelers { get; set; }
        public DbSet<Lehrer> Lehrers { get; set; }
        public DbSet<Klasse> Klassen { get; set; }
        public DbSet<Kommunikation> Kontakte { get; set; }
        public DbSet<Adresse> Anschriften { get; set; }
        public DbSet<Absenz> Absenzen { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<Verspaetung> Verspaetungen { get; set; }
        public DbSet<Sanzimmer> Sanzimmer { get; set; }
        public DbSet<Optionen> Optionen { get; set; }
        public DbSet<Sondertag> Sondertage { get; set; }
        public DbSet<Schule> Schulen { get; set; }
        public DbSet<Attestpflicht> Attestpflichten { get; set; }
        public DbSet<MIBE_Buchung> MIBE_Buchungen { get; set; }
        public DbSet<Nachforschung> Nachforschungen { get; set; }
        public DbSet<Zugriffsrecht> Zugriffsrecht { get; set; }
        public DbSet<InternAbwesend> InternAbwesend { get; set; }
        public DbSet<Kurs> Kurse { get; set; }
        public DbSet<Kurstermin> Kurstermine { get; set; }
        public DbSet<Kursstunden> Kursstunden { get; set; }
        public DbSet<NM_Datenbanken> NMDBS { get; set; }
        public DbSet<Klassenmeldung> Klassenmeldungen { get; set; }
        public DbSet<Nachrichten> Nachrichten { get; set; }
        public DbSet<Klassenbuch> Klassenbuecher { get; set; }
        public DbSet<Hausaufgabe> Hausaufgaben { get; set; }
        public DbSet<Fach> Faecher { get; set; }
        public DbSet<Unterricht> Unterrichte { get; set; }

        public List<Tagesabsenz> GetTagesliste(DateTime Datum)
        {
            DateTime dt = Datum.Date;
            // The database selects only pupils with at least one absence whose datum_krank equals
            // the day's midnight value, so each such pupil yields exactly one entry.
            List<Schueler> absente = Schuelers.Where(s => s.Absenzen_des_Schuelers.Any(a => a.datum_krank == dt)).ToList();
            List<Tagesabsenz> t = new List<Tagesabsenz>();
            foreach(var a in absente)
            {
                t.Add(a.GetTagesabsenz(dt));
            }
            // The sort key is a plain string concatenation, e.g. class "5a" with Meier, Anna gives
            // "5aMeierAnna", so ordering is by class, then surname, then first name as one string.
            t = t.OrderBy(x => x.Klasse + x.Schueler.Nachname + x.Schueler.Vorname).ToList();
            foreach(var item in t)
            {
                // This runs one query against the shared context per entry, flagging the pupil
                // when an InternAbwesend row exists for the same ASV_id and the entry's Datum.
                item.InternAbwesend = Program.ctx.InternAbwesend.Any(i => i.Schueler.ASV_id == item.Schueler.ASV_id && i.Tag == item.Datum);
            }
            return t;
        }

        public List<Sanzimmer> GetSanTagesliste(DateTime Datum)
        {
            DateTime dt = Datum.Date;
            // The whole table is loaded before filtering, and the comparison is exact, so only
            // rows whose Datum has no time part match.
            return Sanzimmer.ToList().Where(s => s.Datum == dt).ToList();    
        }

        public List<Schueler> GetMibeSchueler(DateTime Datum)
        {
            List<Schueler> ret = new List<Schueler>();
            // This database filter only preselects pupils with a booking whose ab..bis range
            // includes the day; the loop below also requires gebucht to return true.
            var schueler = Schuelers.Where(s => s.MIBE_Buchungen_des_Schuelers.Any(b => b.ab <= Datum.Date && b.bis >= Datum.Date)).ToList();
            foreach (var item in schueler)
            {
                // nicht_gebucht starts true and turns false once any booking covering the date
                // reports gebucht(Datum); only then is the pupil added.
                bool nicht_gebucht = true;
                foreach (var buchung in item.MIBE_Buchungen_des_Schuelers)
                {
                    if(buchung.ab <= Datum.Date && buchung.bis >= Datum.Date && buchung.gebucht(Datum))
                    {
                        nicht_gebucht = false;
                    }
                }
                if (!nicht_gebucht)
                {
                    ret.Add(item);
                }
            }
            return ret;
        }

        public List<Absenz> GetList_zusammenhaengend(Absenz abs)
        {
            // Rows with the same kind, editor, remark, info and pupil are fetched and sorted by
            // datum_krank, then kept in memory only if DatumInfo lies within 5 seconds of abs. For
            // example, 10:00:04 against 10:00:00 is kept and 10:00:05 is not. A stored abs matches
            // itself.
            return Absenzen.Where(a => a.Art == abs.Art && a.Bearbeitet_durch_id == abs.Bearbeitet_durch_id && a.Bemerkung == abs.Bemerkung && a.Info == abs.Info && a.Schueler.ASV_id == abs.Schueler.ASV_id).OrderBy(d => d.datum_krank).ToList().Where(a => Math.Abs((a.DatumInfo - abs.DatumInfo).TotalSeconds) < 5).ToList();
        }

        public int get_Anzahl_Absenzen(DateTime Datum)
        {
            // Each of these counters rebuilds the full day list, so one count costs a full
            // GetTagesliste run.
            return GetTagesliste(Datum).Count;
        }

        public int get_Anzahl_Beurlaubt(DateTime Datum)
        {
            // This counts pupils with at least one absence of this kind on the day, not the number
            // of such absences.
            return GetTagesliste(Datum).Where(t => t.Absenzen.Any(a => a.Art == Absenzenart.beurlaubt)).ToList().Count;
        }

        public int get_Anzahl_Befreit(DateTime Datum)
        {
            return GetTagesliste(Datum).Where(t => t.Absenzen.Any(a => a.Art == Absenzenart.befreit)).ToList().Count;
        }

        //Lehrerzugriffe
        public List<Klasse> Get_KLassenzugriff(User _User)
        {
            List<Klasse> KlassenListe = Program.ctx.Klassen.ToList();
            List<Klasse> Klassen = new List<Klasse>();
            // Classes come from the user's access rights, ordered by Jahrgangsstufe and then
            // Klassenbezeichnung. A user without rights gets an empty list.
            foreach (Zugriffsrecht z in Program.ctx.Zugriffsrecht.Where(u => u.User.User_id == _User.User_id).OrderBy(k => k.Klasse.Jahrgangsstufe).ThenBy(k => k.Klasse.Klassenbezeichnung).ToList())
            {
                Klassen.Add(z.Klasse);
            }
            return Klassen;
        }

        public void Add_Klassenzugriff(User _User, Klasse _Klasse)
        {
            // The existence check keeps the same user and class pair from being stored twice.
            if (!Program.ctx.Zugriffsrecht.Any(z => z.Klasse.KlassenID == _Klasse.KlassenID && z.User.User_id == _User.User_id))
            {
                // Loading user and class from the shared context attaches the new right to
                // entities that context tracks; Single throws if either ID is absent or
                // duplicated.
                User user = Program.ctx.Users.Single(u => u.User_id == _User.User_id);
                Klasse klasse = Program.ctx.Klassen.Single(k => k.KlassenID == _Klasse.KlassenID);
                Zugriffsrecht r = new Zugriffsrecht();
                r.User = user;
                r.Klasse = klasse;
                Program.ctx.Zugriffsrecht.Add(r);
                // The new right is saved right away, together with any other pending changes in
                // the shared context.
                Program.ctx.SaveChanges();
            }
        }
        public void Remove_Klassenzugriff(User _User, Klasse _Klasse)
        {
            if (Program.ctx.Zugriffsrecht.Any(z => z.Klasse.KlassenID == _Klasse.KlassenID && z.User.User_id == _User.User_id))
            {
                // Single throws if more than one right exists for this pair, so removal assumes
                // the pair is unique.
                Zugriffsrecht zugriff = Program.ctx.Zugriffsrecht.Single(z => z.Klasse.KlassenID == _Klasse.KlassenID && z.User.User_id == _User.User_id);
                Program.ctx.Zugriffsrecht.Remove(zugriff);
                Program.ctx.SaveChanges();
            }
        }
    }
}
