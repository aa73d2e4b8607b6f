/*
 * Drives the program's start-up and main windows against test databases. Start holds helpers that
 * write classes, pupils and absences, reproduce what Program.Main does after the login, and reach
 * private fields and handlers of forms by reflection. The tests log in, open the window a user
 * gets, and check that rows saved on a second context reach open forms through the PgSqlAlerter in
 * Program.TriggerRecipient, which each such test starts before its forms and stops in finally.
 * HauptfensterTests share one TestDb fixture, so each of its tests makes classes with fresh ids
 * and reads results back on a new context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using NPG_ID_Sync.NPG_SABS2.Code;
using SABS2.Entities;
using SABS2.Forms;
using Xunit;

namespace SABS2.Tests
{
    /// <summary>Rows the tests write, and Program.Main's steps after the login, which Main itself runs only behind the licence check.</summary>
    static class Start
    {
        /// <summary>
        /// Read once when Start is first used, so every test in a run compares against the same
        /// day.
        /// </summary>
        public static readonly DateTime Heute = DateTime.Today;

        /// <summary>The admin logged in with a licence; school days Monday to Friday.</summary>
        public static void Admin()
        {
            // Only the loaded options object changes here; it reaches the database when the caller
            // saves the context, as the HauptfensterTests constructor does.
            var o = Program.Option;
            o.Montag = o.Dienstag = o.Mittwoch = o.Donnerstag = o.Freitag = true;
            o.Samstag = o.Sonntag = false;
            Program.AngemeldeterUser = Program.ctx.Users.Single(u => u.Username == "admin");
            // A licence already set is kept, so repeated calls leave the same licence object.
            Program.GlobalData.Lizenz = Program.GlobalData.Lizenz ?? new SABS2.Code.Lizenzen.lizenz("Testschule", null, true, true);
        }

        /// <summary>A class (named after its id if bez is null) with the given teacher (or a new one) and pupils.</summary>
        public static Klasse Klasse(string bez, Lehrer leiter, params string[] namen)
        {
            // The first eight hex digits of a new GUID make class and pupil ids unlikely to clash
            // with other tests on a shared database; a pupil's id is the class id followed by the
            // surname.
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            // Made with Create so the class is a proxy whose lists, such as SchuelerinKlasse, load
            // on demand later in the tests.
            var kl = Program.ctx.Klassen.Create();
            // Without a given teacher, a new one is made with "L" plus the class id as ASV_Id and
            // saved together with the class.
            kl.KlassenID = id; kl.Klassenbezeichnung = bez ?? "K" + id.Substring(0, 4); kl.Jahrgangsstufe = "7"; kl.Klassenleiter = leiter ?? new Lehrer { ASV_Id = "L" + id, Nachname = "Lind", Vorname = "Lea", Kuerzel = "LI" };
            foreach (var n in namen)
            {
                var s = Program.ctx.Schuelers.Create();
                s.ASV_id = id + n; s.Nachname = n; s.Vorname = "Kim"; s.Geburtstag = new DateTime(2011, 1, 1); s.Klasse = kl;
                Program.ctx.Schuelers.Add(s);
            }
            Program.ctx.Klassen.Add(kl);
            // One SaveChanges writes the class, its teacher and all its pupils.
            Program.ctx.SaveChanges();
            return kl;
        }

        /// <summary>An absence on tag in the given lessons (all twelve if none are given), entered that day by the logged-in user.</summary>
        public static Absenz Abs(DateTime tag, Absenzenart art, params int[] stunden)
        {
            // With nobody logged in, the editor id is 0.
            var a = new Absenz { datum_krank = tag, datum_bis = tag, Art = art, DatumInfo = tag, Bearbeitet_durch_id = Program.AngemeldeterUser?.User_id ?? 0 };
            // Sets the lesson flags s1 to s12 by name; Abs(tag, fehlt, 1) sets only s1, Abs(tag,
            // fehlt) sets all twelve. A number outside 1 to 12 finds no property and the call
            // throws.
            foreach (int i in stunden.Length == 0 ? Enumerable.Range(1, 12) : stunden) typeof(Absenz).GetProperty("s" + i).SetValue(a, true);
            return a;
        }

        /// <summary>
        /// Reads the twelve lesson flags back in order, s1 at index 0 and s12 at index 11.
        /// </summary>
        public static bool[] St(Absenz a) => Enumerable.Range(1, 12).Select(i => (bool)typeof(Absenz).GetProperty("s" + i).GetValue(a)).ToArray();

        /// <summary>MainForm showing the given day with the given pupils selected, as a click in its lists leaves it.</summary>
        public static MainForm Hauptform(DateTime tag, params Schueler[] auswahl)
        {
            // The form is not shown, so it gets a BindingContext of its own; the list box then
            // takes its items from bs_schueler, and every item is selected as a click would leave
            // it.
            var mf = new MainForm();
            mf.BindingContext = new BindingContext();
            Dialoge.Feld<DateTimePicker>(mf, "dtp_Anzeige").Value = tag;
            Dialoge.Feld<BindingSource>(mf, "bs_schueler").DataSource = auswahl.ToList();
            var lb = Dialoge.Feld<ListBox>(mf, "lb_schueler");
            for (int i = 0; i < lb.Items.Count; i++) lb.SetSelected(i, true);
            return mf;
        }

        /// <summary>
        /// Every control below c, depth first, each control before its children; c itself is not
        /// included.
        /// </summary>
        public static IEnumerable<Control> Alle(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Alle(k)));

        /// <summary>The window Program.Main opens for the logged-in user (Program.cs after the login), built by the same classes; null where Main only shows a message.</summary>
        public static Form Fenster()
        {
            // Users with IsSek or IsAdmin get MainForm; others get the week view for a class they
            // lead or may access.
            User u = Program.AngemeldeterUser;
            if (u.IsSek | u.IsAdmin) return new MainForm();
            List<Klasse> zugriff = Program.ctx.Get_KLassenzugriff(u);
            Klasse meine = null;
            if (u.Lehrer != null)
            {
                var geleitet = Program.ctx.Klassen.Where(k => k.Klassenleiter.ASV_Id == u.Lehrer.ASV_Id).ToList();
                meine = geleitet.FirstOrDefault();
                // The first led class opens; further led classes join the access list unless
                // already in it, so LZ_MainForm receives them too.
                foreach (Klasse k in geleitet.Skip(1).Where(k => !zugriff.Any(i => i.KlassenID == k.KlassenID))) zugriff.Add(k);
            }
            // The led class wins over the first accessible one; a user with neither gets null.
            if (meine != null | zugriff.Count > 0) return new LZ_MainForm(meine ?? zugriff[0], true, zugriff);
            return null;
        }

        /// <summary>Shows the form as Application.Run would; the windows it opens on the way are closed.</summary>
        public static List<string> Zeigen(Form f) => Dialoge.Beantworten(() => { f.Show(); Application.DoEvents(); }, g => g == f);

        /// <summary>The alerter Program.Main builds on the settings' connection, not yet started.</summary>
        public static PgSqlAlerter Alerter()
        {
            // Connects with the DB user, password, server, port and database from the settings and
            // listens for the three event names the tests use; the caller must start it and stop
            // it.
            var s = Program.GlobalData.SABSPGServer;
            return new PgSqlAlerter(new PgSqlConnection(String.Format("user id={0};password={1};host={2};port={3};database={4};Schema=velnelia_sabs2;character set=utf8", s.DBUser, s.DBPasswort, s.server, s.port, s.Datenbank)), "event1,event2,trigger event");
        }

        /// <summary>
        /// Invokes a public or non-public instance method by name, so private event handlers can be
        /// called with chosen arguments; an unknown name makes GetMethod return null and the call
        /// throw, and an overloaded name throws AmbiguousMatchException.
        /// </summary>
        public static object Aufruf(object form, string methode, params object[] args) =>
            form.GetType().GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, args);

        /// <summary>
        /// Copies the current contents of a form's BindingSource into a list; the source must hold
        /// items of type T, else the cast fails.
        /// </summary>
        public static List<T> Liste<T>(object form, string bs) => ((IEnumerable<T>)Dialoge.Feld<BindingSource>(form, bs).DataSource).ToList();
    }

    public class StartTests
    {
        [Fact]
        public void Erster_Start_Admin_muss_Passwort_aendern_MainForm_zeigt_Klassen_und_erneuert_sich_ueber_den_Alerter()
        {
            // A database of its own, so the seeded admin with its initial password and the missing
            // school days are as after a first start.
            using (var db = new TestDb())
            {
                var s = Program.GlobalData.SABSPGServer;
                // As Program.Main: the alerter on a connection of its own, started before the login.
                Program.TriggerRecipient = Start.Alerter();
                Program.TriggerRecipient.Start();
                MainForm mf = null;
                try
                {
                    // Zorn is created before Abel in 6a, so the pupil order checked below comes
                    // from the list, not from insertion.
                    var a = Start.Klasse("6a", null, "Zorn", "Abel");
                    Start.Klasse("5b", null, "Berg");

                    bool ok = false;
                    // Cleared so that the assertion below shows the login form set the user.
                    Program.AngemeldeterUser = null;
                    // The handler fills the login form and clicks OK; LoginFrm's result lands in
                    // ok.
                    Dialoge.Beantworten(() => ok = new Frm_Login().LoginFrm(), f =>
                    {
                        Dialoge.Feld<TextBox>(f, "txt_Benutzer").Text = "admin";
                        Dialoge.Feld<TextBox>(f, "txt_Passwort").Text = "geheim";
                        Dialoge.Feld<Button>(f, "btn_OK").PerformClick();
                        return true;
                    });
                    Assert.True(ok);
                    Assert.True(Program.AngemeldeterUser.IsAdmin && Program.AngemeldeterUser.PWmustChange);
                    // The new password is typed twice and the OK handler is called directly;
                    // afterwards the admin no longer has to change it.
                    Dialoge.Beantworten(() => new frm_pwaendern().ShowDialog(), f =>
                    {
                        Dialoge.Feld<TextBox>(f, "txt_alt").Text = "geheim";
                        Dialoge.Feld<TextBox>(f, "txt_neu").Text = Dialoge.Feld<TextBox>(f, "txt_wiederholung").Text = "Start_2024";
                        Dialoge.Klick(f, "btn_OK_Click");
                        return true;
                    });
                    // Copies the users to the identity tables, where the admin must then be marked
                    // as confirmed.
                    UserSyncWebAppNPG.sync(Program.ctx.Users.ToList(), s.DBUser, s.DBPasswort, s.server, s.port, s.Datenbank);
                    Assert.False(Program.AngemeldeterUser.PWmustChange);
                    Assert.Equal(true, TestDb.Superuser(db.Name, "SELECT \"EmailConfirmed\" FROM velnelia_sabs2_id.\"AspNetUsers\" WHERE \"UserName\" = 'admin'"));

                    // No school day is set on a new database: MainForm says so and opens the options.
                    Assert.Contains(Dialoge.Beantworten(() => { mf = (MainForm)Start.Fenster(); mf.Show(); Application.DoEvents(); }, g => g == mf), t => t.Contains("keine Unterrichstage"));
                    var klassen = Dialoge.Feld<ListBox>(mf, "lb_Klassen");
                    // Sorted before comparing, since only which classes are listed matters here.
                    Assert.Equal(new[] { "5b", "6a" }, klassen.Items.Cast<Klasse>().Select(k => k.Klassenbezeichnung).OrderBy(k => k));
                    // Selecting 6a fills the pupil list, which shows Abel before Zorn.
                    klassen.SelectedIndex = klassen.Items.Cast<Klasse>().ToList().FindIndex(k => k.KlassenID == a.KlassenID);
                    Assert.Equal(new[] { "Abel", "Zorn" }, Dialoge.Feld<ListBox>(mf, "lb_schueler").Items.Cast<Schueler>().Select(x => x.Nachname));

                    // An absence saved on a second connection reaches the open day list through the alerter.
                    var tag = Dialoge.Feld<BindingSource>(mf, "bs_absenzen");
                    // No absence exists yet for today, so the day list starts empty.
                    Assert.Empty(tag);
                    // A second context writes the absence, so the form can learn of it only
                    // through the database notification.
                    using (var ctx2 = new PGSqlContext())
                    {
                        ctx2.Schuelers.Single(x => x.ASV_id == a.KlassenID + "Zorn").Absenzen_des_Schuelers.Add(Start.Abs(Start.Heute, Absenzenart.fehlt));
                        ctx2.SaveChanges();
                    }
                    // Pumps the message loop every 20 ms for at most ten seconds until the day
                    // list fills, so the form can handle the alerter's event.
                    for (var ende = DateTime.Now.AddSeconds(10); tag.Count == 0 && DateTime.Now < ende; Thread.Sleep(20)) Application.DoEvents();
                    Assert.Equal("Zorn", ((Tagesabsenz)tag[0]).Schueler.Nachname);
                }
                finally
                {
                    // mf stays null if Fenster or its cast threw, hence the null check.
                    mf?.Close();
                    Program.TriggerRecipient.Stop();
                }
            }
        }
        [Fact]
        public void Nach_der_Uebertragung_in_den_Notenmanager_erneuert_sich_MainForm_weiter_ueber_den_Alerter()
        {
            using (var db = new TestDb())
            {
                Program.TriggerRecipient = Start.Alerter();
                Program.TriggerRecipient.Start();
                // Logs the admin in with school days set, so MainForm opens without asking for the
                // options.
                Start.Admin();
                var a = Start.Klasse("6a", null, "Zorn");
                var mf = new MainForm();
                try
                {
                    Start.Zeigen(mf);
                    // Variante2: the alerter is stopped for the transfer and replaced afterwards.
                    Assert.Equal(new[] { "Die Übertragung kann etwas dauern. Während dieser Zeit reagiert das Programm scheinbar nicht auf Eingaben.", "Übertragung beendet" }, Dialoge.Beantworten(() => Dialoge.Klick(mf, "fTToolStripMenuItem_Click")));
                    // Windows opened later (week view, excuses, absences) listen on the program's alerter: the new one.
                    Assert.Same(Dialoge.Feld<PgSqlAlerter>(mf, "recipient"), Program.TriggerRecipient);
                    // Saved after the transfer, this absence must still reach the form, now
                    // through the alerter that replaced the first one.
                    var tag = Dialoge.Feld<BindingSource>(mf, "bs_absenzen");
                    using (var ctx2 = new PGSqlContext())
                    {
                        ctx2.Schuelers.Single(x => x.ASV_id == a.KlassenID + "Zorn").Absenzen_des_Schuelers.Add(Start.Abs(Start.Heute, Absenzenart.fehlt));
                        ctx2.SaveChanges();
                    }
                    for (var ende = DateTime.Now.AddSeconds(10); tag.Count == 0 && DateTime.Now < ende; Thread.Sleep(20)) Application.DoEvents();
                    Assert.Equal("Zorn", ((Tagesabsenz)Assert.Single(tag)).Schueler.Nachname);
                }
                finally
                {
                    // Stops the alerter the form holds, which the assertion above showed is the
                    // program's current one, not the one started at the top.
                    Dialoge.Feld<PgSqlAlerter>(mf, "recipient").Stop();
                    mf.Close();
                }
            }
        }
    }

    public class AlerterFensterTests
    {
        [Fact] // "Absenzen anzeigen" refreshes live after "Entschuldigungen erfassen" was open and closed
        public void Nach_Entschuldigungen_erfassen_erneuert_sich_Absenzen_anzeigen_ueber_den_Alerter()
        {
            using (var db = new TestDb())
            {
                Program.TriggerRecipient = Start.Alerter();
                Program.TriggerRecipient.Start();
                Start.Admin();
                var s = Start.Klasse("6a", null, "Zorn").SchuelerinKlasse.Single();
                var mf = new MainForm();
                try
                {
                    // MainForm on the class; its menu opens "Entschuldigungen erfassen", closed with its button.
                    Start.Zeigen(mf);
                    // The handler closes "Entschuldigungen erfassen" with its own close button
                    // before the absence view opens.
                    Dialoge.Beantworten(() => Dialoge.Klick(mf, "entschuldigungenErfassenToolStripMenuItem_Click"), f => { Dialoge.Feld<Button>(f, "btn_close").PerformClick(); return true; });
                    // Opened after the other window was closed; the absence saved below on a
                    // second context must still appear here.
                    using (var f = new Frm_Absenzen_Anzeigen(s))
                    {
                        Start.Zeigen(f);
                        var liste = Dialoge.Feld<BindingSource>(f, "bs_Absenzen");
                        using (var ctx2 = new PGSqlContext())
                        {
                            ctx2.Schuelers.Single(x => x.ASV_id == s.ASV_id).Absenzen_des_Schuelers.Add(Start.Abs(new DateTime(2024, 3, 11), Absenzenart.fehlt));
                            ctx2.SaveChanges();
                        }
                        // Waits up to ten seconds, pumping messages, for the one new absence.
                        for (var ende = DateTime.Now.AddSeconds(10); liste.Count == 0 && DateTime.Now < ende; Thread.Sleep(20)) Application.DoEvents();
                        Assert.Single(liste);
                        Dialoge.Klick(f, "btn_close_Click");
                    }
                }
                finally
                {
                    Program.TriggerRecipient.Stop();
                    mf.Close();
                }
            }
        }
    }

    /// <summary>The main windows and the forms behind MainForm's menus, on rows the tests wrote.</summary>
    public class HauptfensterTests : IClassFixture<TestDb>
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this runs before every test on the shared
        /// fixture database: it reloads the options row, logs the admin in with school days and
        /// saves the weekday flags.
        /// </summary>
        public HauptfensterTests()
        {
            Program.Option = Program.ctx.Optionen.First();
            Start.Admin();
            Program.ctx.SaveChanges();
        }

        [Fact]
        public void Lehrkraft_mit_Klasse_oder_Zugriff_oeffnet_die_Wochenansicht()
        {
            // A teacher with a unique ASV_Id who leads 7c; 7d gets another new teacher.
            var leiter = new Lehrer { ASV_Id = "L" + Guid.NewGuid().ToString("N").Substring(0, 8), Nachname = "Kern", Vorname = "Ina", Kuerzel = "KE" };
            var kl = Start.Klasse("7c", leiter, "Ott");
            var andere = Start.Klasse("7d", null, "Pohl");
            kl.SchuelerinKlasse.Single().Absenzen_des_Schuelers.Add(Start.Abs(Start.Heute, Absenzenart.fehlt));
            andere.SchuelerinKlasse.Single().Absenzen_des_Schuelers.Add(Start.Abs(Start.Heute, Absenzenart.fehlt));
            // Three users: the teacher of 7c, a guest given access to 7d below, and one with
            // neither.
            var lehrer = new User { Username = "kern" + leiter.ASV_Id, Lehrer = leiter };
            var gast = new User { Username = "gast" + leiter.ASV_Id };
            var niemand = new User { Username = "nie" + leiter.ASV_Id };
            Program.ctx.Users.AddRange(new[] { lehrer, gast, niemand });
            Program.ctx.SaveChanges();
            Program.ctx.Add_Klassenzugriff(gast, andere);

            Program.AngemeldeterUser = lehrer;
            using (var lz = (LZ_MainForm)Start.Fenster())
            {
                Start.Zeigen(lz);
                Assert.Equal(kl.KlassenID, ((Klasse)Dialoge.Feld<ToolStripComboBox>(lz, "cmb_Klasse").SelectedItem).KlassenID);
                // Week start is the Monday of today's week, ((int)DayOfWeek + 6) % 7 days back:
                // Wednesday (3) gives 2 days, Sunday (0) gives 6.
                Assert.Equal(Start.Heute.AddDays(-(((int)Start.Heute.DayOfWeek + 6) % 7)), Dialoge.Feld<ToolStripLabel>(lz, "dat_ab").Tag);
                // The array follows DayOfWeek with Sunday first to name today's BindingSource,
                // e.g. bs_Montag; only Ott from the teacher's own class appears there, not Pohl
                // from 7d.
                string tag = new[] { "Sonntag", "Montag", "Dienstag", "Mittwoch", "Donnerstag", "Freitag", "Samstag" }[(int)Start.Heute.DayOfWeek];
                Assert.Equal(new[] { "Ott" }, Start.Liste<Tagesabsenz>(lz, "bs_" + tag).Select(t => t.Schueler.Nachname));
                lz.Close();
            }
            Program.AngemeldeterUser = gast;
            // The guest has only the access entry, so the week view opens on 7d.
            using (var lz = (LZ_MainForm)Start.Fenster())
                Assert.Equal(andere.KlassenID, ((Klasse)Dialoge.Feld<ToolStripComboBox>(lz, "cmb_Klasse").SelectedItem).KlassenID);
            Program.AngemeldeterUser = niemand;
            // Neither a led class nor access: no window.
            Assert.Null(Start.Fenster());
        }

        [Fact]
        public void Kontrolle_speichert_Anrufe_als_Nachforschung()
        {
            var s = Start.Klasse("8a", null, "Rink").SchuelerinKlasse.Single();
            s.Absenzen_des_Schuelers.Add(Start.Abs(Start.Heute, Absenzenart.fehlt));
            // One address, shown below as the single grid row.
            s.Adressen.Add(new Adresse { gilt_fuer = "1", PLZ = "12345", Ort = "Au", Strasse = "Weg 1" });
            Program.ctx.SaveChanges();
            using (var f = new frm_Kontrolle(Start.Heute))
            {
                Start.Zeigen(f);
                Assert.Equal(s.ASV_id, Start.Liste<Tagesabsenz>(f, "bs_absenzen").Single().Schueler.ASV_id);
                Assert.Equal(1, Dialoge.Feld<DataGridView>(f, "dgv_Adressen").Rows.Count);
                Dialoge.Feld<TextBox>(f, "txt_info").Text = "Mailbox";
                // Not reached: the call is stored with the typed text after a fixed prefix, and
                // the pupil stays in the list of open cases.
                Dialoge.Klick(f, "btn_nicht_erreicht_Click");
                Assert.Single(Start.Liste<Tagesabsenz>(f, "bs_absenzen"));
                Assert.Equal("Angerufen, aber nicht erreicht: Mailbox", Start.Liste<Nachforschung>(f, "bs_Nachforschung").Single().Info);
                Dialoge.Klick(f, "btn_alles_ok_Click");
                // The call with "alles ok" adds an Attest for the day, so the pupil leaves the list.
                Assert.Empty(Start.Liste<Tagesabsenz>(f, "bs_absenzen"));
                f.Close();
            }
            // A fresh context reads what the form committed; ordered by NF_id, the not-reached
            // call comes before the all-ok one.
            using (var ctx = new PGSqlContext())
            {
                Assert.Equal(new[] { "Angerufen, aber nicht erreicht: Mailbox", "Angerufen, alles ok" },
                    ctx.Nachforschungen.Where(n => n.Schueler.ASV_id == s.ASV_id).OrderBy(n => n.NF_id).Select(n => n.Info));
                var attest = ctx.Absenzen.Single(a => a.Schueler.ASV_id == s.ASV_id && a.Art == Absenzenart.Attest);
                Assert.Equal(new object[] { Start.Heute, "Nachforschung" }, new object[] { attest.datum_krank, attest.Info });
            }
        }

        [Fact]
        public void Entschuldigen_macht_aus_einem_offenen_Tag_einen_entschuldigten()
        {
            var kl = Start.Klasse("9a", null, "Sand");
            var s = kl.SchuelerinKlasse.Single();
            s.Absenzen_des_Schuelers.Add(Start.Abs(Start.Heute, Absenzenart.fehlt));
            // The obligation starts yesterday, so it covers today's absence.
            s.Attestpflicht.Add(new Attestpflicht { ab = Start.Heute.AddDays(-1) });
            Program.ctx.SaveChanges();
            using (var f = new Frm_Absenzen_Entschuldigen(kl))
            {
                Start.Zeigen(f);
                var dgv = Dialoge.Feld<DataGridView>(f, "dgv_absenzen");
                // Calling the grid's click handler refreshes the form's lists; the test calls it
                // after each change before reading them.
                Action erneuern = () => Dialoge.Klick(f, "dataGridView1_Click");
                erneuern();
                Assert.Equal(Start.Heute, Start.Liste<Tagesabsenz>(f, "bs_Absenzen").Single().Datum);
                // With attest obligation it asks "Attest?": "No" records a plain excuse, the day stays open (yellow).
                Dialoge.Beantworten(() => Start.Aufruf(f, "dgv_absenzen_CellDoubleClick", dgv, new DataGridViewCellEventArgs(1, 0)), null, DialogResult.No);
                erneuern();
                Assert.Single(Start.Liste<Tagesabsenz>(f, "bs_Absenzen"));
                // Yes records an Attest, which closes the day: it leaves the open list and shows
                // among the excused days.
                Dialoge.Beantworten(() => Start.Aufruf(f, "dgv_absenzen_CellDoubleClick", dgv, new DataGridViewCellEventArgs(1, 0)), null, DialogResult.Yes);
                erneuern();
                Assert.Empty(Start.Liste<Tagesabsenz>(f, "bs_Absenzen"));
                Assert.Equal(Start.Heute, Start.Liste<Tagesabsenz>(f, "bs_entsch").Single().Datum);
                f.Close();
            }
            // Read back by name and sorted: the fehlt row stays, with one entschuldigt from No and
            // one Attest from Yes.
            using (var ctx = new PGSqlContext())
                Assert.Equal(new[] { "Attest", "entschuldigt", "fehlt" },
                    ctx.Absenzen.Where(a => a.Schueler.ASV_id == s.ASV_id).Select(a => a.Art).ToList().Select(a => a.ToString()).OrderBy(a => a));
        }

        [Fact]
        public void Erweitertes_Loeschen_loescht_nur_die_markierten_Zeilen()
        {
            var s = Start.Klasse("9b", null, "Tell").SchuelerinKlasse.Single();
            // Three excused absences, three, two and one days back.
            for (int i = 3; i > 0; i--) s.Absenzen_des_Schuelers.Add(Start.Abs(Start.Heute.AddDays(-i), Absenzenart.entschuldigt));
            Program.ctx.SaveChanges();
            using (var f = new Frm_erweitertes_loeschen(s))
            {
                Start.Zeigen(f);
                var dgv = Dialoge.Feld<DataGridView>(f, "dgv_Details");
                dgv.ClearSelection();
                // Rows 0 and 2 are selected; the day two back is the one expected to remain.
                dgv.Rows[0].Selected = dgv.Rows[2].Selected = true;
                Dialoge.Feld<CheckBox>(f, "chk_sicherung").Checked = true;
                // The confirmation is answered Yes; afterwards the delete button is disabled and
                // both the list and the database keep only the unselected day.
                Dialoge.Beantworten(() => Dialoge.Klick(f, "btn_löschen_Click"), null, DialogResult.Yes);
                Assert.False(Dialoge.Feld<Button>(f, "btn_löschen").Enabled);
                Assert.Equal(new[] { Start.Heute.AddDays(-2) }, Start.Liste<Absenz>(f, "bs_details").Select(a => a.datum_krank));
                f.Close();
            }
            using (var ctx = new PGSqlContext())
                Assert.Equal(new[] { Start.Heute.AddDays(-2) }, ctx.Absenzen.Where(a => a.Schueler.ASV_id == s.ASV_id).Select(a => a.datum_krank));
        }

        [Fact]
        public void Absenzen_anzeigen_listet_Tage_Verspaetungen_und_Sanzimmer()
        {
            var s = Start.Klasse("9c", null, "Ulm").SchuelerinKlasse.Single();
            // Two absences eight days back make one day entry; with yesterday that gives two days
            // and two grid rows.
            s.Absenzen_des_Schuelers.Add(Start.Abs(Start.Heute.AddDays(-8), Absenzenart.fehlt));
            s.Absenzen_des_Schuelers.Add(Start.Abs(Start.Heute.AddDays(-8), Absenzenart.entschuldigt));
            s.Absenzen_des_Schuelers.Add(Start.Abs(Start.Heute.AddDays(-1), Absenzenart.befreit));
            s.Verspaetungen_des_Schuelers.Add(new Verspaetung { Zeitpunkt = Start.Heute.AddDays(-2), Minuten = 10 });
            s.Sanzimmeraufenthalte_des_Schuelers.Add(new Sanzimmer { ab = Start.Heute.AddHours(9), bis = Start.Heute.AddHours(10), Resultat = SanResultat.zurueck_Unterricht });
            Program.ctx.SaveChanges();
            using (var f = new Frm_Absenzen_Anzeigen(s))
            {
                Start.Zeigen(f);
                Assert.Equal(new[] { Start.Heute.AddDays(-8), Start.Heute.AddDays(-1) }, Start.Liste<Tagesabsenz>(f, "bs_Absenzen").Select(t => t.Datum));
                Assert.Equal(2, Dialoge.Feld<DataGridView>(f, "dgv_absenzen").Rows.Count);
                Assert.Equal(10, Start.Liste<Verspaetung>(f, "bs_spaet").Single().Minuten);
                Assert.Equal(SanResultat.zurueck_Unterricht, Start.Liste<Sanzimmer>(f, "bs_san").Single().Resultat);
                Dialoge.Klick(f, "btn_close_Click");
            }
        }

        [Fact]
        public void Klasse_hat_gemeldet_schaltet_die_eigene_Meldung_um()
        {
            var kl = Start.Klasse("9d", null, "Vogt");
            // A pupil missing today reports the class automatically (database trigger); the toggle leaves that report alone.
            kl.SchuelerinKlasse.Single().Absenzen_des_Schuelers.Add(Start.Abs(Start.Heute, Absenzenart.fehlt));
            Program.ctx.SaveChanges();
            using (var mf = new MainForm())
            {
                Start.Zeigen(mf);
                // Reads this class's reports for today on a fresh context, lowest ID first, as
                // their Automatisch flags.
                Func<bool[]> meldungen = () =>
                {
                    using (var ctx = new PGSqlContext())
                        return ctx.Klassenmeldungen.Where(m => m.KlassenID == kl.KlassenID && m.Datum == Start.Heute).OrderBy(m => m.ID).Select(m => m.Automatisch).ToArray();
                };
                // Selects the class in MainForm and runs the menu handler, as a click on "Klasse
                // hat gemeldet" would.
                Action umschalten = () =>
                {
                    var lb = Dialoge.Feld<ListBox>(mf, "lb_Klassen");
                    lb.SelectedIndex = lb.Items.Cast<Klasse>().ToList().FindIndex(k => k.KlassenID == kl.KlassenID);
                    Dialoge.Klick(mf, "klasseHatGemeldetToolStripMenuItem_Click");
                };
                Assert.Equal(new[] { true }, meldungen());
                umschalten();
                // The first toggle adds a manual report after the automatic one; the second
                // removes it again.
                Assert.Equal(new[] { true, false }, meldungen());
                umschalten();
                Assert.Equal(new[] { true }, meldungen());
                mf.Close();
            }
        }
    }
}
