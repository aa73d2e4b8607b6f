/*
 * Checks the database the program builds on a test database: the schema and seed rows after
 * start-up, that a second start repeats nothing, the trigger that notifies and writes class
 * reports when an absence is saved, and the per-month and per-day counts a pupil derives from its
 * absences. Each test opens its own TestDb in a using block and writes through Program.ctx.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading;
using Devart.Data.PostgreSql;
using SABS2.Entities;
using Xunit;

namespace SABS2.Tests
{
    public class SchemaTests
    {
        /// <summary>
        /// Saves a pupil in a new class whose id is "K" plus the given id, so NeuerSchueler("A1")
        /// gives class "KA1". The entities are made with new, not Create, so both lists are set
        /// here for the tests to Add to.
        /// </summary>
        static Schueler NeuerSchueler(string id)
        {
            var k = new Klasse { KlassenID = "K" + id, Klassenbezeichnung = "5a" };
            var s = new Schueler { ASV_id = id, Nachname = "Muster", Vorname = "Max", Geburtstag = new DateTime(2010, 5, 1), Klasse = k,
                Absenzen_des_Schuelers = new List<Absenz>(), InterneAbwesenheiten = new List<InternAbwesend>() };
            Program.ctx.Schuelers.Add(s);
            Program.ctx.SaveChanges();
            return s;
        }

        [Fact]
        public void Start_builds_the_schema_and_a_second_start_changes_nothing()
        {
            using (var db = new TestDb())
            {
                // Queries every DbSet property of the context once, so a table or column that does
                // not match its entity makes this line throw.
                foreach (var p in typeof(PGSqlContext).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)))
                    ((System.Collections.IEnumerable)p.GetValue(Program.ctx)).Cast<object>().ToList();
                // The seeded admin must change its password at first login, and the single options
                // row has key 1.
                Assert.True(Program.ctx.Users.Single(u => u.Username == "admin").PWmustChange);
                Assert.Equal(1, Program.Option.OPtionkey);
                Assert.Equal("Lehrkraft", Program.Option.Bef_Unterschriftenfeld1);
                string sql = "SELECT string_agg(n.nspname || '.' || p.proname, ',' ORDER BY n.nspname, p.proname) FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE n.nspname LIKE 'velnelia%'";
                Assert.Equal("velnelia_sabs2.dept_insert_notice,velnelia_sabs2.dept_insert_notice2,velnelia_sabs2_id.PWChange", TestDb.Superuser(db.Name, sql));
                Assert.Equal(12L, TestDb.Superuser(db.Name, "SELECT count(*) FROM pg_trigger WHERE NOT tgisinternal"));
                Assert.Equal(8L, TestDb.Superuser(db.Name, "SELECT count(*) FROM information_schema.tables WHERE table_schema = 'velnelia_sabs2_id'"));
                // 37 explicit migrations and the automatic one that brings their schema to the entities'.
                string historie = "SELECT count(*) FROM velnelia_sabs2.\"__MigrationHistory\"";
                Assert.Equal(38L, TestDb.Superuser(db.Name, historie));

                // Runs start-up again on the same database; the history, user and options counts
                // must stay, so neither migrations nor seeding repeat.
                TestDb.Starten();
                Assert.Equal(38L, TestDb.Superuser(db.Name, historie));
                Assert.Equal(1, Program.ctx.Users.Count());
                Assert.Equal(1, Program.ctx.Optionen.Count());
            }
        }

        [Fact]
        public void Saved_absence_notifies_and_fills_Klassenmeldungen()
        {
            using (var db = new TestDb())
            {
                var s = NeuerSchueler("A1");
                var gesehen = new ManualResetEventSlim();
                // A separate listening connection with the test role, so the notification from the
                // commit on Program.ctx arrives on its own.
                var conStr = String.Format("user id={0};password={1};host={2};port={3};database={4};Schema=velnelia_sabs2;character set=utf8", TestDb.Rolle, TestDb.Passwort, Program.GlobalData.SABSPGServer.server, Program.GlobalData.SABSPGServer.port, db.Name);
                var alerter = new PgSqlAlerter(new PgSqlConnection(conStr), "event1,event2,trigger event");
                alerter.Alert += (o, e) => { if (e.EventName == "trigger event") gesehen.Set(); };
                alerter.Start();
                try
                {
                    // An excused absence still fires the notification that the ten-second wait
                    // below needs, but writes no class report.
                    s.Absenzen_des_Schuelers.Add(Start.Abs(DateTime.Today, Absenzenart.entschuldigt, 1));
                    Program.ctx.SaveChanges();
                    Assert.True(gesehen.Wait(10000));
                    Assert.Empty(Program.ctx.Klassenmeldungen.ToList());   // only Art 0 (fehlt) reports a class

                    // An unexcused absence on the same day makes the trigger write one report for
                    // class "KA1", dated today and marked automatic.
                    s.Absenzen_des_Schuelers.Add(Start.Abs(DateTime.Today, Absenzenart.fehlt, 1));
                    Program.ctx.SaveChanges();
                    var m = Program.ctx.Klassenmeldungen.Single();
                    Assert.Equal(new object[] { "KA1", DateTime.Today, true }, new object[] { m.KlassenID, m.Datum, m.Automatisch });
                }
                finally { alerter.Stop(); }
            }
        }

        [Fact]
        public void Fehltage_and_GetTagesabsenz_count_the_written_absences()
        {
            using (var db = new TestDb())
            {
                var s = NeuerSchueler("F1");
                // March gets an unexcused and an excused absence on one day; September gets an
                // unexcused day on the 12th and one on the 13th that is also an internal absence.
                DateTime maerz = new DateTime(2024, 3, 4), sept = new DateTime(2023, 9, 12), intern = new DateTime(2023, 9, 13);
                s.Absenzen_des_Schuelers.Add(Start.Abs(maerz, Absenzenart.fehlt, 1));
                s.Absenzen_des_Schuelers.Add(Start.Abs(maerz, Absenzenart.entschuldigt, 1));
                s.Absenzen_des_Schuelers.Add(Start.Abs(sept, Absenzenart.fehlt, 1));
                s.Absenzen_des_Schuelers.Add(Start.Abs(intern, Absenzenart.fehlt, 1));
                s.InterneAbwesenheiten.Add(new InternAbwesend { Tag = intern });
                Program.ctx.SaveChanges();

                Program.context_erneuern();   // read back through lazy loading
                var g = Program.ctx.Schuelers.Single(x => x.ASV_id == "F1");
                int[] f = g.Fehltage();
                // Index is month minus one: March at 2 and September at 8 each count once, so the
                // two March rows make one day and the internal-absence day is not counted.
                Assert.Equal(new[] { 0, 0, 1, 0, 0, 0, 0, 0, 1, 0, 0, 0 }, f);
                // A time of day still finds its day: both March absences come back, and Datum is
                // the date without the time.
                var t = g.GetTagesabsenz(maerz.AddHours(10));
                Assert.Equal(2, t.Absenzen.Count);
                Assert.Equal(maerz, t.Datum);
                Assert.False(t.InternAbwesend);
                Assert.True(g.GetTagesabsenz(intern).InternAbwesend);
                Assert.Empty(g.GetTagesabsenz(maerz.AddDays(1)).Absenzen);
                // One entry per day with absences, in ascending date order.
                Assert.Equal(new[] { sept, intern, maerz }, g.GetListTagesabsenzen().Select(x => x.Datum));
            }
        }
    }
}
