/*
 * xUnit tests drive the statistics, message and class-register forms, and the RSS form, against
 * the fixture database, with local TCP and HTTP listeners standing in for the feed.
 * StatisticsTests writes absences, late arrivals, messages or lessons through Program.ctx and
 * saves them. It then opens a form, sets its controls through Dialoge.Feld and compares grid rows
 * flattened by Zeilen into pipe-joined strings. RssTests rewrites the RSS_Feed appSetting before
 * each Frm_RSS is built and checks the unread count and whether MainForm's Shown handler opens
 * Frm_RSS. Listeners, the XDG_CONFIG_HOME value and temporary folders are restored or removed in
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using SABS2.Entities;
using SABS2.Forms;
using Xunit;

namespace SABS2.Tests
{
    /// <summary>Statistics, messages and class register on a database of the test's own.</summary>
    public class StatisticsTests : IClassFixture<TestDb>
    {
        /// <summary>
        /// Fr is four days after Mo, so the period Mo..Fr spans five consecutive days; every period
        /// and day used below is built from these two values.
        /// </summary>
        static readonly DateTime Mo = new DateTime(2024, 3, 4), Fr = Mo.AddDays(4);

        /// <summary>
        /// xUnit constructs a new instance for every test method, so Start.Admin runs once before
        /// each test body.
        /// </summary>
        public StatisticsTests() => Start.Admin();

        /// <summary>
        /// The absence is only queued; DbSet.Add returns the entity it was given, which is how the
        /// pupil is set on it. Nothing reaches the database before SaveChanges.
        /// </summary>
        static void Fehlt(Schueler s, DateTime tag) => Program.ctx.Absenzen.Add(Start.Abs(tag, Absenzenart.fehlt, 1)).Schueler = s;

        /// <summary>
        /// MitGrund is counted separately from the minutes in the late-arrival statistics: it is
        /// the last column of the expected rows below.
        /// </summary>
        static void Spaet(Schueler s, DateTime zeit, int minuten, bool grund)
        {
            Program.ctx.Verspaetungen.Add(new Verspaetung { Schueler = s, Zeitpunkt = zeit, Minuten = minuten, MitGrund = grund });
        }

        /// <summary>
        /// Joins each row's cell values with '|', so a row holding a class name, "Anna Kim" and 2
        /// becomes "&lt;class&gt;|Anna Kim|2". string.Join writes a null cell as an empty field.
        /// </summary>
        static List<string> Zeilen(Form f, string grid)
        {
            return Dialoge.Feld<DataGridView>(f, grid).Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToList();
        }

        /// <summary>
        /// The test reads the grid right after setting the pickers, so the assertions rely on the
        /// forms recomputing their grids on these value changes alone.
        /// </summary>
        static void Zeitraum(Form f, DateTime von, DateTime bis)
        {
            Dialoge.Feld<DateTimePicker>(f, "dtp_von").Value = von;
            Dialoge.Feld<DateTimePicker>(f, "dtp_bis").Value = bis;
        }

        [Fact]
        public void Statistiken_zaehlen_Fehltage_und_Verspaetungen_einer_Klasse_im_Zeitraum()
        {
            // The pupils are looked up by Nachname, which needs the three names given here to be
            // distinct.
            var kl = Start.Klasse(null, null, "Anna", "Ben", "Carl");
            var anna = kl.SchuelerinKlasse.Single(s => s.Nachname == "Anna");
            var ben = kl.SchuelerinKlasse.Single(s => s.Nachname == "Ben");
            Fehlt(anna, Mo); Fehlt(anna, Mo);            // two entries on one day: one missing day
            Fehlt(anna, Fr);                             // last day of the period counts
            Fehlt(anna, Fr.AddDays(3));                  // after the period
            Fehlt(ben, Mo.AddDays(1));
            Fehlt(ben, Mo.AddDays(3));                   // intern abwesend: no missing day
            Program.ctx.InternAbwesend.Add(new InternAbwesend { Schueler = ben, Tag = Mo.AddDays(3) });
            // Two late arrivals for anna fall inside Mo..Fr: 5 + 10 = 15 minutes, one of them with
            // a reason. Ben's arrival lies three days after Fr, so ben gets no row in the late
            // statistics.
            Spaet(anna, Mo.AddHours(8), 5, false);
            Spaet(anna, Fr.AddHours(8), 10, true);
            Spaet(ben, Fr.AddDays(3).AddHours(8), 7, false);
            // Everything is saved before the first form is built, so the forms find the rows when
            // they query.
            Program.ctx.SaveChanges();

            using (var f = new Frm_Statistik(new List<Klasse> { kl }))
            {
                Zeitraum(f, Mo, Fr);
                string k = kl.Klassenbezeichnung;
                // Missing days in Mo..Fr: anna has 2, since the two Mo entries count as one day,
                // Fr is included and the later day is outside. Ben has 1, since his internally
                // absent day drops out. The class sum is 2 + 1 = 3, and the sum row comes first.
                Assert.Equal(new[] { k + "|Summe der Klasse|3", k + "|Anna Kim|2", k + "|Ben Kim|1" }, Zeilen(f, "dgv_Statistik"));
                // The week after Fr keeps only anna's absence three days after Fr. Ben has no
                // missing day there and gets no row at all, not a row with 0.
                Zeitraum(f, Fr.AddDays(1), Fr.AddDays(7));
                Assert.Equal(new[] { k + "|Summe der Klasse|1", k + "|Anna Kim|1" }, Zeilen(f, "dgv_Statistik"));
            }
            using (var f = new Frm_Statistik_Verspaetungen(new List<Klasse> { kl }))
            {
                Zeitraum(f, Mo, Fr);
                string k = kl.Klassenbezeichnung;
                // Columns after the name are count, minutes and arrivals with a reason: 2, 5 + 10
                // = 15 and 1 for anna. The class sum is identical because ben's arrival lies
                // outside the period.
                Assert.Equal(new[] { k + "|Summe der Klasse|2|15|1", k + "|Anna Kim|2|15|1" }, Zeilen(f, "dgv_Statistik"));
            }
            // Sickness over time: pupils absent per day, from 14 days ago to tomorrow.
            Fehlt(ben, DateTime.Now.Date);
            Program.ctx.SaveChanges();
            // This form takes no period. Its 17 columns are one for the class plus 16 days, from
            // 14 days ago through today to tomorrow. Day columns are named "col_" followed by the
            // date as yyyyMMdd.
            using (var f = new Frm_KlassenTagesstatistik())
            {
                var dgv = Dialoge.Feld<DataGridView>(f, "dgv_Statistik");
                Assert.Equal(17, dgv.ColumnCount);
                var zeile = dgv.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == kl.Klassenbezeichnung);
                // Today counts ben's absence just added. Yesterday reads 0 rather than null, so
                // days without absences are filled with zero.
                Assert.Equal(1, zeile.Cells["col_" + DateTime.Now.ToString("yyyyMMdd")].Value);
                Assert.Equal(0, zeile.Cells["col_" + DateTime.Now.AddDays(-1).ToString("yyyyMMdd")].Value);
            }
        }

        [Fact]
        public void Nachricht_an_eine_Klasse_erscheint_in_den_Nachrichten_und_wird_dort_erledigt()
        {
            var kl = Start.Klasse(null, null, "Dora");
            // The class id makes the text unique, so Single below finds this message even though
            // all tests of the class share one database.
            string text = "Bitte Elternbrief einsammeln " + kl.KlassenID;
            using (var f = new Frm_Nachricht_erstellen(kl))
            {
                Dialoge.Feld<TextBox>(f, "txt_Nachricht").Text = text;
                // The click stores the message. The form is disposed right after, so the following
                // checks read the message from Program.ctx.
                Dialoge.Klick(f, "btn_speichern_Click");
            }
            var n = Program.ctx.Nachrichten.Single(x => x.Nachricht == text);
            // A message created for a class has fuerSek false, which matches the office-only list
            // below leaving it out.
            Assert.False(n.fuerSek);
            Assert.Equal(1, kl.Anzahl_Nachrichten);
            using (var f = new Frm_Nachrichten(false))      // office messages only
                Assert.DoesNotContain(Zeilen(f, "dgv_Nachrichten"), z => z.Contains(text));
            using (var f = new Frm_Nachrichten(true))
            {
                f.Show();
                var dgv = Dialoge.Feld<DataGridView>(f, "dgv_Nachrichten");
                // Rows are matched by the message text, since other messages from the shared
                // database may be listed too.
                var zeile = dgv.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["col_Nachricht"].Value == text);
                Assert.Equal(kl.Klassenbezeichnung, zeile.Cells["col_Klasse"].Value);
                Assert.Equal("admin", zeile.Cells["col_Absender"].Value);
                // Clearing the selection first leaves the test's row as the only selected one, so
                // the erledigt click acts on this message alone.
                dgv.ClearSelection();
                zeile.Selected = true;
                Dialoge.Klick(f, "btn_erledigt_Click");
                Assert.DoesNotContain(Zeilen(f, "dgv_Nachrichten"), z => z.Contains(text));
                // With chk_erledigte ticked, done messages are listed again, and the row ends with
                // " admin", the user who marked it done.
                Dialoge.Feld<CheckBox>(f, "chk_erledigte").Checked = true;
                Assert.Contains(Zeilen(f, "dgv_Nachrichten"), z => z.Contains(text) && z.EndsWith(" admin"));
                f.Close();
            }
            Assert.True(n.erledigt);
            Assert.Equal("admin", n.Erledigt_durch.Username);
            // The count drops from 1 to 0 once the message is done, so Anzahl_Nachrichten counts
            // only open messages.
            Assert.Equal(0, kl.Anzahl_Nachrichten);
        }

        [Fact]
        public void Klassenbucheintrag_mit_Hausaufgabe_wird_gespeichert_und_wieder_angezeigt()
        {
            var kl = Start.Klasse(null, null, "Emil");
            // A lesson for this class taught by its class teacher. It is expected at index 0 of
            // cb_Unterricht, and choosing it fills cb_Fach with the subject's name.
            Program.ctx.Unterrichte.Add(new Unterricht { Bezeichnung = "M7", Fach = new Fach { ID = 4711, Fachname = "Mathematik" }, Lehrkraft = kl.Klassenleiter, Klassen = new List<Klasse> { kl } });
            Program.ctx.SaveChanges();
            // The class is chosen by KlassenID because other tests put more classes into the same
            // database; the date is always Mo.
            Action<Form> auswaehlen = f =>
            {
                var cb = Dialoge.Feld<ComboBox>(f, "cb_Klasse");
                cb.SelectedItem = cb.Items.Cast<Klasse>().Single(k => k.KlassenID == kl.KlassenID);
                Dialoge.Feld<DateTimePicker>(f, "dtp_Datum").Value = Mo;
            };
            using (var f = new Frm_Klassenbuch())
            {
                auswaehlen(f);
                Dialoge.Feld<NumericUpDown>(f, "nud_Stunde").Value = 2;
                Dialoge.Feld<ComboBox>(f, "cb_Unterricht").SelectedIndex = 0;
                Assert.Equal("Mathematik", Dialoge.Feld<ComboBox>(f, "cb_Fach").Text);
                Dialoge.Feld<TextBox>(f, "txt_Thema").Text = "Brüche";
                Dialoge.Feld<TextBox>(f, "txt_Hausaufgabe").Text = "S. 12 Nr. 3";
                Dialoge.Klick(f, "btn_speichern_Click");
                // The same period again: the entry is changed and gets a second homework.
                Dialoge.Feld<TextBox>(f, "txt_Thema").Text = "Brüche kürzen";
                Dialoge.Feld<TextBox>(f, "txt_Hausaufgabe").Text = "AB 4";
                // Saving the same class, date and period again changes the existing entry: the
                // topic is replaced, while the homework is appended, giving "S. 12 Nr. 3, AB 4".
                Dialoge.Klick(f, "btn_speichern_Click");
            }
            Program.context_erneuern();                   // read back from the database
            using (var f = new Frm_Klassenbuch())
            {
                auswaehlen(f);
                // Row fields are the period, the subject, the teacher, the topic and the homework
                // texts joined by ", ".
                Assert.Equal(new[] { "2|Mathematik|Lind Lea (LI)|Brüche kürzen|S. 12 Nr. 3, AB 4" }, Zeilen(f, "dgv_Klassenbuch"));
                // One day later the grid is empty, so entries are shown only for the selected
                // date.
                Dialoge.Feld<DateTimePicker>(f, "dtp_Datum").Value = Mo.AddDays(1);
                Assert.Empty(Zeilen(f, "dgv_Klassenbuch"));
            }
        }
    }

    /// <summary>Frm_RSS with a feed served on this machine, and without one.</summary>
    public class RssTests
    {

        /// <summary>Sets the appSettings entry RSS_Feed in the config file of this test run.</summary>
        static void Feed(string url)
        {
            // Opens the configuration file this test run actually uses, rather than one found by
            // the executable's name.
            var cfg = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile }, ConfigurationUserLevel.None);
            // Removing first means Add leaves exactly one value under RSS_Feed, whether or not an
            // earlier test set it.
            cfg.AppSettings.Settings.Remove("RSS_Feed");
            cfg.AppSettings.Settings.Add("RSS_Feed", url);
            cfg.Save();
            // Tells ConfigurationManager to read appSettings from the saved file on its next
            // access.
            ConfigurationManager.RefreshSection("appSettings");
            // Mono keeps the config it read first and ignores RefreshSection: drop it, so it is read again.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            // Each step is null-conditional, so where the private field or its type does not
            // exist, the whole reset does nothing.
            system?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(system, null);
        }

        /// <summary>
        /// Binding to port 0 lets the operating system pick a free loopback port. The listener is
        /// stopped at once, so nothing listens there afterwards, which the failure test uses as an
        /// unreachable address.
        /// </summary>
        static int FreierPort()
        {
            var t = new TcpListener(IPAddress.Loopback, 0);
            t.Start();
            int port = ((IPEndPoint)t.LocalEndpoint).Port;
            t.Stop();
            return port;
        }

        /// <summary>Runs MainForm's Shown handler; returns the WiesoText of the Frm_RSS it opened, or null.</summary>
        static string MainFormGezeigt()
        {
            // The constructor never runs, so MainForm has no controls and loads no data; only its
            // Shown handler is invoked. SuppressFinalize keeps the garbage collector from
            // finalizing an object that was never constructed.
            var mf = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            GC.SuppressFinalize(mf);
            string wieso = null;
            // The callback returns false for every form it sees and records WiesoText only from a
            // Frm_RSS. A null result therefore means the handler opened no Frm_RSS.
            Dialoge.Beantworten(() => Dialoge.Klick(mf, "MainForm_Shown"), f =>
            {
                if (f is Frm_RSS) wieso = ((Frm_RSS)f).WiesoText;
                return false;
            });
            return wieso;
        }

        [Fact]
        public void RSS_zaehlt_ungelesene_und_MainForm_oeffnet_nach_dem_Lesen_nicht_mehr()
        {
            // Two items, the second without a guid. Both count as unread at first.
            string rss = "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>SABS2</title>" +
                "<item><title>Neue Version</title><link>http://127.0.0.1/a</link><guid>a-1</guid><description>Text A</description></item>" +
                "<item><title>Wartung</title><link>http://127.0.0.1/b</link><description>Text B</description></item>" +
                "</channel></rss>";
            int port = FreierPort();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            // Serves the same feed for any path until the listener stops. GetContext then throws,
            // and the catch ends the loop.
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        var c = listener.GetContext();
                        byte[] b = Encoding.UTF8.GetBytes(rss);
                        c.Response.ContentType = "application/rss+xml";
                        c.Response.OutputStream.Write(b, 0, b.Length);
                        c.Response.Close();
                    }
                    catch (Exception) { return; }
                }
            });
            // The read marks go to the user's application data folder: a fresh one for the test.
            string alt = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // A new random folder, so no read marks from earlier runs exist.
            string ordner = Path.Combine(Path.GetTempPath(), "sabs_rss_" + Guid.NewGuid().ToString("N"));
            // The old value is restored in the finally block, so later tests see the user's real
            // folder again.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ordner);
            try
            {
                Feed($"http://127.0.0.1:{port}/rss.xml");
                using (var f = new Frm_RSS())
                {
                    // With an empty marks folder, both items are unread and both are listed.
                    Assert.Equal(2, f.AnzahlUngelesen);
                    Assert.Equal(2, Dialoge.Feld<ListBox>(f, "lb_Eintraege").Items.Count);
                }
                // With unread items, the Shown handler opens Frm_RSS, and its WiesoText contains
                // "ungelesene".
                Assert.Contains("ungelesene", MainFormGezeigt());

                using (var f = new Frm_RSS())
                {
                    var lb = Dialoge.Feld<ListBox>(f, "lb_Eintraege");
                    lb.SelectedIndex = 0;
                    // Marking the selected first item drops the count from 2 to 1.
                    Dialoge.Klick(f, "btn_gelesen_Click");
                    Assert.Equal(1, f.AnzahlUngelesen);
                }
                using (var f = new Frm_RSS())
                {
                    // A new form still counts 1, so the mark was written to disk rather than kept
                    // in the form.
                    Assert.Equal(1, f.AnzahlUngelesen);
                    Dialoge.Klick(f, "btn_alle_gelesen_Click");
                    Assert.Equal(0, f.AnzahlUngelesen);
                }
                // The marks file lies below the redirected folder, in subfolders for the program.
                Assert.True(File.Exists(Path.Combine(ordner, "VELNELIA", "SABS2", "RSS_gelesen.txt")));
                // Once every item is read, MainForm's Shown handler no longer opens Frm_RSS.
                Assert.Null(MainFormGezeigt());
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", alt);
                listener.Stop();
                if (Directory.Exists(ordner)) Directory.Delete(ordner, true);
            }
        }

        [Fact]
        public void RSS_ohne_erreichbaren_Feed_meldet_das_und_haengt_nicht()
        {
            var stumm = new TcpListener(IPAddress.Loopback, 0);   // accepts, never answers
            stumm.Start();
            try
            {
                var sw = Stopwatch.StartNew();
                // Two failure cases: a port nobody listens on, where the connection is refused,
                // and a listener that accepts but never replies, where only a timeout ends the
                // request.
                foreach (string url in new[] { $"http://127.0.0.1:{FreierPort()}/rss.xml", $"http://127.0.0.1:{((IPEndPoint)stumm.LocalEndpoint).Port}/rss.xml" })
                {
                    Feed(url);
                    using (var f = new Frm_RSS())
                    {
                        Assert.Equal(0, f.AnzahlUngelesen);
                        Assert.Contains("konnten nicht abgerufen werden", Dialoge.Feld<Label>(f, "lbl_Status").Text);
                    }
                }
                // Both attempts together must end within 15 seconds; the elapsed time is the
                // failure message.
                Assert.True(sw.Elapsed < TimeSpan.FromSeconds(15), sw.Elapsed.ToString());
                // The last feed set is the silent listener's. A fetch that fails yields no unread
                // items, so no Frm_RSS is opened.
                Assert.Null(MainFormGezeigt());
            }
            finally { stumm.Stop(); }
        }
    }
}
