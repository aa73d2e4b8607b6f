/*
 * Runs office tasks end to end through MainForm, LZ_MainForm and the setup form. These cover
 * releases, the day row's menu and details, course and care reports, week-view excuses, teacher
 * reports, the WebApp download and the support copy. Each test stores its data first, through the
 * Absenz helper or Program.ctx, and then drives the form's handlers through Dialoge. It reads the
 * result back with Absenzen from a fresh context, or from the report text that Dialoge.Beantworten
 * collects. Two globals that tests change are reset in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.View;
using SABS2.Entities;
using SABS2.Forms;
using Xunit;

namespace SABS2.Tests
{
    /// <summary>Release, day-row work, course and care reports, week-view excuse, teacher reports, WebApp start and setup support.</summary>
    public class OfficeJobsTests : IClassFixture<TestDb>
    {
        public OfficeJobsTests() => Start.Admin();

        /// <summary>
        /// Builds the absence with Start.Abs, ties it to the pupil with a remark and saves at once,
        /// so its id is set before the caller uses it.
        /// </summary>
        static Absenz Absenz(Schueler s, DateTime tag, Absenzenart art, string bemerkung, params int[] stunden)
        {
            var a = Start.Abs(tag, art, stunden);
            a.Schueler = s; a.Bemerkung = bemerkung;
            Program.ctx.Absenzen.Add(a);
            Program.ctx.SaveChanges();
            return a;
        }

        static List<Absenz> Absenzen(Schueler s)
        {
            // A fresh context, disposed after the query, shows what is stored rather than
            // Program.ctx's tracked entities. Ordering by id puts the first stored entry first.
            using (var ctx = new PGSqlContext())
                return ctx.Absenzen.Where(a => a.Schueler.ASV_id == s.ASV_id).OrderBy(a => a.Absenz_id).ToList();
        }

        [Fact]
        public void Befreiung_ab_Uhrzeit_und_Formular_in_der_Vorschau()
        {
            var s = Start.Klasse(null, null, "Anna").SchuelerinKlasse.Single();
            DateTime tag = new DateTime(2038, 1, 11);
            // Direct printing is off. The first release shows no dialog at all, while the call
            // with true below yields the report text.
            Program.Option.Bef_direkt_drucken = false;
            using (var mf = Start.Hauptform(tag, s))
            {
                Dialoge.Feld<TabControl>(mf, "tabControl1").SelectedTab = Dialoge.Feld<TabPage>(mf, "tab_Befreiung");
                // 10:30 with the time box ticked makes the release start at that time, tag plus
                // 10.5 hours, as checked after the form closes.
                Dialoge.Feld<MaskedTextBox>(mf, "mtb_befreitab").Text = "10:30";
                Dialoge.Feld<TextBox>(mf, "tb_Befreiung").Text = "Arzttermin";
                Dialoge.Feld<CheckBox>(mf, "chk_bef_zeit_uebernehmen").Checked = true;
                Assert.Empty(Dialoge.Beantworten(() => Dialoge.Klick(mf, "btn_befreiung_Click")));
                // After a release the form returns to its first tab and clears the reason.
                Assert.Equal(0, Dialoge.Feld<TabControl>(mf, "tabControl1").SelectedIndex);
                Assert.Equal("", Dialoge.Feld<TextBox>(mf, "tb_Befreiung").Text);

                // With Ctrl the form opens in the preview.
                Dialoge.Feld<MaskedTextBox>(mf, "mtb_befreitab").Text = "11:30";
                Dialoge.Feld<TextBox>(mf, "tb_Befreiung").Text = "Fieber";
                Dialoge.Feld<CheckBox>(mf, "chk_bef_zeit_uebernehmen").Checked = true;
                // Befreiung_erfassen with true takes the Ctrl path; the single text it yields is
                // the preview's report data.
                string text = Assert.Single(Dialoge.Beantworten(() => Start.Aufruf(mf, "Befreiung_erfassen", true)));
                Assert.Contains("Datenquelle b_daten:", text);
                Assert.Contains("Grund=befreit ab: " + tag.AddHours(11.5).ToShortTimeString() + " Uhr / Fieber;", text);
                Assert.Contains("Schulname=Testschule;", text);
            }
            var a = Absenzen(s);
            Assert.Equal(2, a.Count);
            Assert.Equal(Absenzenart.befreit, a[0].Art);
            Assert.Equal(tag.AddHours(10.5), a[0].befreit_Ab);
            Assert.Equal("befreit ab: " + tag.AddHours(10.5).ToShortTimeString() + " Uhr" + Environment.NewLine + "Arzttermin", a[0].Bemerkung);
            // Lessons that start at or after 10:30 (the 4th starts then).
            Assert.Equal(Enumerable.Range(1, 12).Select(i => i >= 4), Start.St(a[0]));
            // The second release starts at 11:30, so it covers lesson 5 onward, while lesson 4
            // begins before that time.
            Assert.Equal(Enumerable.Range(1, 12).Select(i => i >= 5), Start.St(a[1]));
        }

        [Fact]
        public void Tageszeile_jetzt_gekommen_intern_abwesend_und_Details_loeschen()
        {
            var s = Start.Klasse(null, null, "Ben").SchuelerinKlasse.Single();
            DateTime tag = new DateTime(2038, 1, 12);
            // A KS absence over all twelve lessons and a release for lessons 5-6 on the same day;
            // together they form one day row.
            Absenz ks = Absenz(s, tag, Absenzenart.KS, "Bus", 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12);
            Absenz(s, tag, Absenzenart.befreit, "Arzt", 5, 6);
            using (var mf = Start.Hauptform(tag, s))
            {
                // Loading builds the grid's columns.
                Dialoge.Beantworten(() => Start.Aufruf(mf, "MainForm_Load", mf, EventArgs.Empty));
                Dialoge.Feld<CheckBox>(mf, "checkBox1").Checked = false;
                var dgv = Dialoge.Feld<DataGridView>(mf, "dgv_absenzen");
                // With checkBox1 cleared the grid holds the test's single day row.
                Assert.Equal(1, dgv.Rows.Count);

                // The grid follows the form's size.
                mf.Width = 1100;
                // The menu handler sizes the grid to the panel's width less 20 pixels.
                Dialoge.Klick(mf, "toolStripMenuItem5_Click");
                Assert.Equal(Dialoge.Feld<Panel>(mf, "panel1").Width - 20, dgv.Width);

                // "jetzt gekommen", answered "Nein": the absence stays, only lessons ended by now count.
                dgv.Rows[0].Selected = true;
                // Taken just before the click. The expected lessons are those whose end time, read
                // from the sNe options by reflection, is at or before this time of day.
                var jetzt = DateTime.Now;
                Dialoge.Beantworten(() => Dialoge.Klick(mf, "jetztGekommenToolStripMenuItem_Click"), null, DialogResult.No);
                var neu = Absenzen(s).Single(a => a.Absenz_id == ks.Absenz_id);
                // Answering No keeps the absence but changes it from KS to fehlt and appends the
                // arrival time to the remark.
                Assert.Equal(Absenzenart.fehlt, neu.Art);
                Assert.StartsWith("Bus" + Environment.NewLine + "jetzt gekommen: ", neu.Bemerkung);
                Assert.Equal(Enumerable.Range(1, 12).Select(i => ((DateTime)typeof(Optionen).GetProperty("s" + i + "e").GetValue(Program.Option)).TimeOfDay <= jetzt.TimeOfDay), Start.St(neu));

                dgv.Rows[0].Selected = true;
                // Marks the selected row's pupil as internally absent on that day; exactly one
                // entry must exist.
                Dialoge.Klick(mf, "toolStripMenuItem4_Click");
                Assert.Equal(1, Program.ctx.InternAbwesend.Count(i => i.Schueler.ASV_id == s.ASV_id && i.Tag == tag));

                // "..." opens the details: reprint the release, then delete both entries; the last one takes the internal absence along.
                var schritte = new List<object>();
                // The Details cell click opens Frm_Absenzendetails. The handler claims that form
                // by returning true and queues its steps with BeginInvoke, so they run once the
                // form's message loop is going.
                var texte = Dialoge.Beantworten(() => Start.Aufruf(mf, "dgv_absenzen_CellContentClick", dgv, new DataGridViewCellEventArgs(dgv.Columns["Details"].Index, 0)), f =>
                {
                    if (!(f is Frm_Absenzendetails)) return false;
                    f.BeginInvoke((Action)(() =>
                    {
                        var d = Dialoge.Feld<DataGridView>(f, "dgv_Absenzendetail");
                        // Selects exactly the one row of the given kind; Single throws if that
                        // kind is missing or appears twice.
                        Action<Absenzenart> waehle = art => { d.ClearSelection(); d.Rows.Cast<DataGridViewRow>().Single(r => ((Absenz)r.DataBoundItem).Art == art).Selected = true; };
                        schritte.Add(d.Rows.Count);
                        waehle(Absenzenart.befreit);
                        // The Opening handler is run by hand so that the reprint item's Enabled
                        // reflects the selected release row.
                        Start.Aufruf(f, "cm_details_Opening", f, new CancelEventArgs());
                        schritte.Add(Dialoge.Feld<ToolStripMenuItem>(f, "neuDruckenToolStripMenuItem").Enabled);
                        Dialoge.Klick(f, "neuDruckenToolStripMenuItem_Click");
                        waehle(Absenzenart.fehlt);
                        Dialoge.Klick(f, "eintragLöschenToolStripMenuItem_Click");
                        // After deleting the fehlt entry the internal absence is still there (1);
                        // only removing the last entry takes it along.
                        schritte.Add(Program.ctx.InternAbwesend.Count(i => i.Schueler.ASV_id == s.ASV_id));
                        waehle(Absenzenart.befreit);
                        Dialoge.Klick(f, "eintragLöschenToolStripMenuItem_Click");
                        schritte.Add(d.Rows.Count);
                        f.Close();
                    }));
                    return true;
                }, DialogResult.Yes);
                // Recorded in order: 2 rows, reprint enabled, 1 internal absence left, 0 rows.
                Assert.Equal(new object[] { 2, true, 1, 0 }, schritte);
                // Both deletions were confirmed (the reprint goes to the printer).
                Assert.Equal(2, texte.Count(t => t.StartsWith("Eintrag  wirklich komplett löschen?")));
            }
            Assert.Empty(Absenzen(s));
            Assert.False(Program.ctx.InternAbwesend.Any(i => i.Schueler.ASV_id == s.ASV_id));
        }

        [Fact]
        public void Kursabsenzen_Oberstufe_nur_mit_Kurslizenz()
        {
            var s = Start.Klasse(null, null, "Cem").SchuelerinKlasse.Single();
            var kurs = new Kurs { Kursbezeichung = "ph" + s.ASV_id.Substring(0, 4), SchuelerinKurs = new List<Schueler> { s } };
            var termin = new Kurstermin { Kursbezeichnung = kurs.Kursbezeichung, Datum = new DateTime(2038, 1, 13), Stunden = "3,4" };
            Program.ctx.Kurse.Add(kurs);
            Program.ctx.Kurstermine.Add(termin);
            // The absence on lessons 3 and 4 is linked to the course date, so the report shows it
            // as "3,4 | F".
            Absenz(s, termin.Datum, Absenzenart.fehlt, null, 3, 4).Kurstermin = termin;
            Program.ctx.SaveChanges();
            using (var mf = Start.Hauptform(termin.Datum, s))
            {
                // Without the course licence the menu only reports that there is no licence.
                Assert.Contains("keine Lizenz", Assert.Single(Dialoge.Beantworten(() => Dialoge.Klick(mf, "Kursabsenzen_MenuItem_Click"))));
                // Kursverwaltung is a global flag, so it is reset in finally and later tests keep
                // the unlicensed state.
                Program.GlobalData.Kursverwaltung = true;
                try
                {
                    string text = Assert.Single(Dialoge.Beantworten(() => Dialoge.Klick(mf, "Kursabsenzen_MenuItem_Click")));
                    Assert.Contains("Parameter Kurse_leer = False" + Environment.NewLine + "Parameter Abs_leer = False", text);
                    Assert.Contains("Nachname=Cem;", text);
                    Assert.Contains("Datenquelle Abs (1 Zeilen):" + Environment.NewLine + "  " + termin.Datum.ToLongDateString() + " | " + kurs.Kursbezeichung + " | 3,4 | F", text);
                }
                finally { Program.GlobalData.Kursverwaltung = false; }
            }
        }

        [Fact]
        public void Anwesenheitsliste_der_Betreuung_nach_Gruppe_mit_Abmeldung()
        {
            var kl = Start.Klasse(null, null, "Adler", "Biber", "Dachs");
            DateTime montag = new DateTime(2038, 2, 1);
            int gruppe = 2;
            foreach (var s in kl.SchuelerinKlasse.Where(x => x.Nachname != "Dachs").OrderBy(x => x.Nachname))
                Program.ctx.MIBE_Buchungen.Add(new MIBE_Buchung { Schueler = s, ab = montag.AddDays(-7), bis = montag.AddDays(30), Mo_Art = Buchungsart.Essen, Gruppe = gruppe-- });
            Program.ctx.SaveChanges();
            // Adler misses lessons 7 and 8 that Monday, which the list shows as abgemeldet=X.
            Absenz(kl.SchuelerinKlasse.Single(x => x.Nachname == "Adler"), montag, Absenzenart.fehlt, null, 7, 8);
            string text;
            using (var mf = Start.Hauptform(montag))
                text = Assert.Single(Dialoge.Beantworten(() => Dialoge.Klick(mf, "anwesenheitslistenToolStripMenuItem_Click")));
            // The expected rows put Biber (group 1) before Adler (group 2).
            string zeilen = "Datenquelle Liste (2 Zeilen):" + Environment.NewLine
                + $"  Klasse={kl.Klassenbezeichnung} (Lind L.); Name=Biber Kim; Gruppe=1; abgemeldet=; Datum={montag.ToLongDateString()}" + Environment.NewLine
                + $"  Klasse={kl.Klassenbezeichnung} (Lind L.); Name=Adler Kim; Gruppe=2; abgemeldet=X; Datum={montag.ToLongDateString()}";
            Assert.Contains(zeilen, text);
        }

        [Fact]
        public void Wochenansicht_Doppelklick_befreit_die_markierten_Stunden()
        {
            var kl = Start.Klasse(null, null, "Ida");
            var s = kl.SchuelerinKlasse.Single();
            using (var lz = new LZ_MainForm(kl, true, new List<Klasse>()))
            {
                // The form is never shown, so it is given its own BindingContext for its bound
                // controls.
                lz.BindingContext = new BindingContext();
                var grp = Dialoge.Feld<GroupBox>(lz, "grp_Montag");
                // The Monday group box holds its date in Tag, and the absence is put on that day.
                DateTime montag = (DateTime)grp.Tag;
                Absenz(s, montag, Absenzenart.fehlt, null, 1, 2);
                // Reloads the week so that the new absence is the only row in the Monday grid.
                Dialoge.Klick(lz, "btn_heute_Click");
                var dgv = Start.Alle(grp).OfType<DataGridView>().Single();
                Assert.Equal(1, dgv.Rows.Count);
                // Double-clicking column 1 of row 0 adds a release; the newest stored absence must
                // be a release on that Monday for lessons 1 and 2 only.
                Start.Aufruf(lz, "DGV_Gen_CellDoubleClick", dgv, new DataGridViewCellEventArgs(1, 0));
                var neu = Absenzen(s).Last();
                Assert.Equal(Absenzenart.befreit, neu.Art);
                Assert.Equal(montag, neu.datum_krank);
                Assert.Equal(Enumerable.Range(1, 12).Select(i => i <= 2), Start.St(neu));
            }
        }

        [Fact]
        public void Lehrerberichte_aus_der_Wochenansicht()
        {
            var kl = Start.Klasse(null, null, "Jan", "Kai");
            var jan = kl.SchuelerinKlasse.Single(x => x.Nachname == "Jan");
            DateTime tag = new DateTime(2038, 3, 1);
            Absenz(jan, tag, Absenzenart.Attest, null, 1);
            // Kai's absence lies one day after tag, outside the range that zeitraum sets.
            Absenz(kl.SchuelerinKlasse.Single(x => x.Nachname == "Kai"), tag.AddDays(1), Absenzenart.fehlt, null, 2);
            // Answers each report's date-range dialog with tag to tag and OK, and leaves the
            // PreviewForm to Beantworten.
            Func<Form, bool> zeitraum = f =>
            {
                if (f is PreviewForm) return false;
                Dialoge.Feld<DateTimePicker>(f, "dtp_von").Value = tag;
                Dialoge.Feld<DateTimePicker>(f, "dtp_bis").Value = tag;
                Dialoge.Feld<Button>(f, "btn_ok").PerformClick();
                return true;
            };
            using (var lz = new LZ_MainForm(kl, true, new List<Klasse>()))
            {
                lz.BindingContext = new BindingContext();
                Func<string, string> bericht = h => Assert.Single(Dialoge.Beantworten(() => Dialoge.Klick(lz, h), zeitraum));
                Assert.Contains("Schuelerbericht_Detail" + Environment.NewLine, bericht("schülerberichtDetailiertToolStripMenuItem_Click"));
                Assert.Contains("Nachname=Jan;", bericht("schülerberichtZusammegefasstToolStripMenuItem_Click"));
                string text = bericht("klassenberichtToolStripMenuItem_Click");
                // The class report has both absences (2 rows), whereas the next report lists Jan's
                // attest alone.
                Assert.Contains("Datenquelle Absenzen (2 Zeilen):", text);
                text = bericht("klassenToolStripMenuItem_Click");
                Assert.Contains("Datenquelle Absenzen (1 Zeilen):", text);
                Assert.Contains("VollerName=Jan Kim", text);
                text = bericht("klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem_Click");
                Assert.Contains("Parameter Art = nur Schüler mit fehlenden Entschuldigungen", text);
                Assert.Contains("Datenquelle Absenzen (1 Zeilen):", text);
                Assert.Contains("VollerName=Kai Kim", text);
                // Only the day of Jan's certificate lies in the range: nothing is missing there.
                Assert.Contains("Datenquelle Absenzen (0 Zeilen):", bericht("klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem_Click"));
                Assert.Contains("Datenquelle Schueler (2 Zeilen):", bericht("fehltagestatistikToolStripMenuItem_Click"));
            }
        }

        [Fact]
        public void WebApp_Demo_startet_das_Setupprogramm_mit_InstallKlaZi_aus_dem_Programmordner()
        {
            // The download is expected in KlaZi under the common application data folder, which
            // the finally block deletes.
            string klazi = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "VELNELIA", "KlaZi");
            string progpfad = Program.GlobalData.Progpfad;
            // The program folder as Application.StartupPath gives it: the built setup program lies there beside its libraries.
            Program.GlobalData.Progpfad = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            try
            {
                using (var web = new Webserver("files.vendor.example"))
                using (var mf = Start.Hauptform(DateTime.Today))
                {
                    // The zip holds one empty entry in the web server's folder; after the menu
                    // click that file must sit in the KlaZi folder.
                    using (var zip = new System.IO.Compression.ZipArchive(File.Create(Path.Combine(web.Ordner, "KlaZi.zip")), System.IO.Compression.ZipArchiveMode.Create))
                        zip.CreateEntry("VELNELIA-SABS2-WebApp2.exe");
                    web.Datei("vers_klazi.xml", "<settings><version>1.2</version></settings>");
                    var item = Dialoge.Feld<ToolStripMenuItem>(mf, "webAppTestenToolStripMenuItem");
                    Assert.Equal("WebApp-Demo lokal herunterladen", item.Text);
                    Assert.Equal(new[] { "Demoversion der WebApp heruntergeladen" }, Dialoge.Beantworten(() => Dialoge.Klick(mf, "webAppTestenToolStripMenuItem_Click")));
                    Assert.True(File.Exists(Path.Combine(klazi, "VELNELIA-SABS2-WebApp2.exe")));
                    // The menu item stays enabled after the download.
                    Assert.True(item.Enabled);
                }
            }
            finally
            {
                Program.GlobalData.Progpfad = progpfad;
                if (Directory.Exists(klazi)) Directory.Delete(klazi, true);
            }
        }

        [Fact]
        public void Setupprogramm_kopiert_Rollen_und_Datenbanken_fuer_den_Support()
        {
            // The setup form's button1 copies the server's roles and databases to the clipboard.
            using (var f = DBSetupTests.Formular())
                Dialoge.Klick(f, "button1_Click");
            string text = Clipboard.GetText();
            Assert.StartsWith("User:" + Environment.NewLine, text);
            // Roles are listed one per line, each name followed by a comma, and the test
            // database's role must be among them.
            Assert.Contains(Environment.NewLine + TestDb.Rolle + ", ", text);
            Assert.Contains("Datenbanken" + Environment.NewLine, text);
            // The postgres database must appear with nothing after its comma.
            Assert.Contains(Environment.NewLine + "postgres, " + Environment.NewLine, text);
        }
    }
}
