/*
 * xUnit tests drive MainForm, the week view LZ_MainForm, the pupil dialogs and the setup program's
 * form against the fixture database, using the helpers Start and Dialoge. Each test writes its
 * data through Program.ctx, opens a form and invokes event handlers by name. Nested dialogs and
 * message boxes are answered through Dialoge.Beantworten, whose result is compared as the list of
 * texts shown. Results are then read from the form's binding sources or from a new PGSqlContext,
 * so the checks see saved rows rather than cached entities. The setup program is a separate
 * assembly, reached through the extern alias DBSetup.
 */
extern alias DBSetup;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using SABS2.Entities;
using SABS2.Forms;
using Xunit;
using SetupProgram = DBSetup::DraleLix.Program;
using SetupSettings = DBSetup::DraleLix.sabs_PG_Server;
using StringCipher = DBSetup::VELNELIA_Tools.StringCipher;

namespace SABS2.Tests
{
    /// <summary>The jobs no other test reached: office buttons and menus, day list, week view from the office, pupil dialogs, setup files.</summary>
    public class WeitereJobsTests : IClassFixture<TestDb>
    {
        /// <summary>
        /// All days used are offsets of this fixed Monday, one offset per test, so the tests
        /// sharing a database do not meet on one day. No test day is today.
        /// </summary>
        static readonly DateTime Mo = new DateTime(2039, 3, 7);

        /// <summary>
        /// xUnit builds a new instance per test, so Start.Admin runs before every test body.
        /// </summary>
        public WeitereJobsTests() => Start.Admin();

        /// <summary>
        /// Uses a new context, so only rows that reached the database are returned, in Absenz_id
        /// order.
        /// </summary>
        static List<Absenz> Absenzen(Schueler s)
        {
            using (var ctx = new PGSqlContext())
                return ctx.Absenzen.Where(a => a.Schueler.ASV_id == s.ASV_id).OrderBy(a => a.Absenz_id).ToList();
        }

        static void Auswaehlen(MainForm mf, Klasse kl)
        {
            var lb = Dialoge.Feld<ListBox>(mf, "lb_Klassen");
            // Selects the class by KlassenID. FindIndex returns -1 when the class is missing,
            // which clears the selection.
            lb.SelectedIndex = lb.Items.Cast<Klasse>().ToList().FindIndex(k => k.KlassenID == kl.KlassenID);
            // As the class list's binding reports the change (it does not when the class was selected already).
            Start.Aufruf(mf, "bs_klassen_CurrentChanged", null, EventArgs.Empty);
        }

        [Fact]
        public void Kommt_spaeter_Entschuldigungen_Beurlaubung_und_Verspaetung_loeschen()
        {
            var s = Start.Klasse(null, null, "Anna").SchuelerinKlasse.Single();
            // A 5-minute late arrival on Mo, saved first and removed later through the menu.
            Program.ctx.Verspaetungen.Add(new Verspaetung { Schueler = s, Zeitpunkt = Mo, Minuten = 5 });
            Program.ctx.SaveChanges();
            // Turned off before the leave click, which then shows no dialog at all, as the Empty
            // check below requires.
            Program.Option.Beu_direkt_drucken = false;
            using (var mf = Start.Hauptform(Mo, s))
            {
                // Each excuse button gets its own handler name as remark, so every stored
                // Bemerkung shows which button made it. The box is empty after the loop.
                foreach (string h in new[] { "btn_KS_Click", "btn_telefon_Click", "btn_fax_Click", "btn_email_Click", "btn_bote_Click", "btn_schrifltich_Click" })
                {
                    Dialoge.Feld<TextBox>(mf, "txt_bemerkung").Text = h;
                    Dialoge.Klick(mf, h);
                }
                Assert.Equal("", Dialoge.Feld<TextBox>(mf, "txt_bemerkung").Text);

                // Leave for the afternoon that also counts as written excuse and as internal absence.
                Dialoge.Feld<DateTimePicker>(mf, "dtp_Beurlaubung").Value = Mo;
                // Nachmittag chooses the afternoon. The stored leave's values, checked after the
                // form closes, are true only from 7 to 12.
                Dialoge.Klick(mf, "btn_Nachmittag_Click");
                Dialoge.Feld<TextBox>(mf, "tb_Beurlaubung").Text = "Hochzeit";
                Dialoge.Feld<CheckBox>(mf, "chk_BEU_SE").Checked = true;
                Dialoge.Feld<CheckBox>(mf, "chk_InternAbwesend").Checked = true;
                // With chk_BEU_SE ticked, the leave is stored twice, as beurlaubt and as SE. With
                // chk_InternAbwesend ticked, an InternAbwesend row is added for the day.
                Assert.Empty(Dialoge.Beantworten(() => Dialoge.Klick(mf, "btn_einfache_Beurlaubung_Click")));
                Assert.True(Dialoge.Feld<CheckBox>(mf, "chk_Beu_01").Checked);
                Assert.Equal("", Dialoge.Feld<TextBox>(mf, "tb_Beurlaubung").Text);

                // After the reload, bs_spaet holds the one 5-minute arrival. Answering Yes to its
                // only confirmation deletes it.
                Start.Aufruf(mf, "ABsenzen_erneuern");
                Assert.Equal(5, Start.Liste<Verspaetung>(mf, "bs_spaet").Single().Minuten);
                Assert.Equal(new[] { "Verspätung wirklich komplett löschen?" }, Dialoge.Beantworten(() => Dialoge.Klick(mf, "verspätungLöschenToolStripMenuItem_Click"), null, DialogResult.Yes));
            }
            var abs = Absenzen(s);
            // Eight absences in id order, each shown as Art, Info and Bemerkung joined by spaces.
            // The telephone, e-mail and messenger buttons store kind entschuldigt, the fax and
            // written buttons kind SE, and the leave adds a beurlaubt and an SE absence.
            Assert.Equal(new[] { "KS fehlt btn_KS_Click", "entschuldigt Telefon btn_telefon_Click", "SE Fax btn_fax_Click", "entschuldigt E-Mail btn_email_Click",
                "entschuldigt Bote btn_bote_Click", "SE schriftlich btn_schrifltich_Click", "beurlaubt Beurlaubt Hochzeit", "SE Beurlaubt Hochzeit" }, abs.Select(a => a.Art + " " + a.Info + " " + a.Bemerkung));
            Assert.All(abs.Take(6), a => { Assert.Equal(Mo, a.datum_krank); Assert.All(Start.St(a), Assert.True); });
            // The expected sequence over 1..12 is false for 1 to 6 and true for 7 to 12. This is
            // where the two leave absences differ from the six button ones.
            Assert.All(abs.Skip(6), a => Assert.Equal(Enumerable.Range(1, 12).Select(i => i >= 7), Start.St(a)));
            using (var ctx = new PGSqlContext())
            {
                // Read through a new context: one InternAbwesend row on Mo, and no late arrival
                // left for the pupil.
                Assert.Equal(1, ctx.InternAbwesend.Count(i => i.Schueler.ASV_id == s.ASV_id && i.Tag == Mo));
                Assert.False(ctx.Verspaetungen.Any(v => v.Schueler.ASV_id == s.ASV_id));
            }
        }

        [Fact] // Ending a stay in the sick room from its list
        public void Sanzimmer_Befreiung_Rettungsdienst_Unterricht_und_Loeschen()
        {
            var kl = Start.Klasse(null, null, "Berg", "Cem", "Dora", "Eli");
            DateTime tag = Mo.AddDays(1);
            // Four pupils, each with an open stay from 9:00, one for each of the four menu
            // actions.
            foreach (var s in kl.SchuelerinKlasse) Program.ctx.Sanzimmer.Add(new Sanzimmer { Schueler = s, ab = tag.AddHours(9), Resultat = SanResultat.im_Sanzimmer });
            Program.ctx.SaveChanges();
            var texte = new List<string>();
            using (var mf = Start.Hauptform(tag, kl.SchuelerinKlasse.ToArray()))
                foreach (string h in new[] { "befreiungToolStripMenuItem_Click", "rettungsdienstToolStripMenuItem_Click", "untterichtToolStripMenuItem_Click", "löschenToolStripMenuItem_Click" })
                {
                    Start.Aufruf(mf, "ABsenzen_erneuern");
                    // For each action, texte receives the dialog texts answered with Yes, then
                    // tb_Befreiung's text, then the selected tab index.
                    texte.AddRange(Dialoge.Beantworten(() => Dialoge.Klick(mf, h), null, DialogResult.Yes));
                    texte.Add(Dialoge.Feld<TextBox>(mf, "tb_Befreiung").Text);
                    texte.Add(Dialoge.Feld<TabControl>(mf, "tabControl1").SelectedIndex.ToString());
                }
            // The first two actions show no dialog. So texte[0] and texte[2] are the prefilled
            // excuse texts, texte[1] is the tab index "1" after the first action, and the delete
            // confirmation lands at texte[6].
            Assert.StartsWith("Befreit aus dem San-Zimmer (" + tag.AddHours(9).ToShortTimeString() + " - ", texte[0]);
            Assert.Equal("1", texte[1]);
            Assert.StartsWith("Übergabe an Rettungsdienst nach San-Zimmer (", texte[2]);
            Assert.StartsWith("Eintrag im San-Zimmer wirklich komplett löschen?", texte[6]);
            using (var ctx = new PGSqlContext())
            {
                var san = ctx.Sanzimmer.Where(x => x.Schueler.Klasse.KlassenID == kl.KlassenID).ToList();
                // Three results remain, one per action other than delete, and the deleted stay is
                // gone. Every ended stay has bis on today's date, not on tag.
                Assert.Equal(new[] { "Befreit_Eltern", "Befreit_RTW", "zurueck_Unterricht" }, san.Select(x => x.Resultat.ToString()).OrderBy(r => r));
                Assert.All(san, x => Assert.Equal(DateTime.Today, x.bis.Date));
            }
        }

        [Fact] // Another day, "Heute", only the chosen class, only those to check, grouping, hashtags
        public void Tagesliste_anderer_Tag_Klasse_zu_pruefen_Gruppierung_und_Hashtags()
        {
            var a = Start.Klasse("7a", null, "Zorn");
            var b = Start.Klasse("7b", null, "Abel");
            DateTime tag = Mo.AddDays(2);
            // Both remarks carry the same tag in different case, so the hashtag list counts them
            // together as "#ausflug (2)".
            var zorn = Start.Abs(tag, Absenzenart.fehlt); zorn.Bemerkung = "#Ausflug";
            var abel = Start.Abs(tag, Absenzenart.entschuldigt); abel.Bemerkung = "#ausflug Bus";
            a.SchuelerinKlasse.Single().Absenzen_des_Schuelers.Add(zorn);
            b.SchuelerinKlasse.Single().Absenzen_des_Schuelers.Add(abel);
            Program.ctx.SaveChanges();
            using (var mf = new MainForm())
            {
                Start.Zeigen(mf);
                Auswaehlen(mf, a);
                Func<string> liste = () => string.Join(",", Start.Liste<Tagesabsenz>(mf, "bs_absenzen").Select(t => t.Schueler.Nachname));
                // With checkBox1 unticked, absences of every class are listed. Ticked, only the
                // selected class shows, as checked further down.
                Dialoge.Feld<CheckBox>(mf, "checkBox1").Checked = false;
                Dialoge.Feld<DateTimePicker>(mf, "dtp_Anzeige").Value = tag;
                // panel1 is red while the shown day is not today, and back to SystemColors.Control
                // after Heute.
                Assert.Equal(Color.Red, Dialoge.Feld<Panel>(mf, "panel1").BackColor);
                Assert.Equal("Zorn,Abel", liste());      // grouped by class
                var dgv = Dialoge.Feld<DataGridView>(mf, "dgv_absenzen");
                // A click on the header of column 2 re-sorts by name, so "Zorn,Abel", which is
                // grouped by class, becomes "Abel,Zorn".
                Start.Aufruf(mf, "dgv_absenzen_ColumnHeaderMouseClick", dgv, new DataGridViewCellMouseEventArgs(2, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Equal("Abel,Zorn", liste());      // by name
                var lv = Dialoge.Feld<ListView>(mf, "lv_Hashtags");
                Assert.Equal("#ausflug (2)", lv.Items.Cast<ListViewItem>().Single().Text);
                lv.Items[0].Selected = true;
                // Clicking the selected tag shows exactly one text, "#ausflug".
                Assert.Equal(new[] { "#ausflug" }, Dialoge.Beantworten(() => Start.Aufruf(mf, "lv_Hashtags_Click", lv, EventArgs.Empty)));
                Dialoge.Feld<CheckBox>(mf, "checkBox1").Checked = true;
                Assert.Equal("Zorn", liste());
                Dialoge.Feld<CheckBox>(mf, "checkBox1").Checked = false;
                Dialoge.Feld<CheckBox>(mf, "chk_Kontrolle").Checked = true;
                // With chk_Kontrolle, only absences still to check remain. Abel's is excused, so
                // only Zorn is left.
                Assert.Equal("Zorn", liste());           // only the red (unexcused) one
                Dialoge.Klick(mf, "btn_heute_Click");
                Assert.Equal(DateTime.Today, Dialoge.Feld<DateTimePicker>(mf, "dtp_Anzeige").Value.Date);
                Assert.Equal(SystemColors.Control, Dialoge.Feld<Panel>(mf, "panel1").BackColor);
                // Today has none of these absences, so the list is empty.
                Assert.Equal("", liste());
                mf.Close();
            }
        }

        [Fact] // Week view from the office; drop a pupil on a day, intern absent, other week, other class
        public void Wochenansicht_aus_dem_Sekretariat_Ziehen_intern_abwesend_Woche_und_Klasse()
        {
            var a = Start.Klasse("8a", null, "Frei");
            var b = Start.Klasse("8b", null, "Gast");
            var frei = a.SchuelerinKlasse.Single();
            var gesehen = new List<object>();
            using (var mf = new MainForm())
            {
                Start.Zeigen(mf);
                Auswaehlen(mf, a);
                Dialoge.Beantworten(() => Dialoge.Klick(mf, "toolStripMenuItem1_Click"), f =>
                {
                    // Records the window title, the number of classes in cmb_Klasse and whether
                    // btn_close is visible, then returns false.
                    if (f is LZ_MainForm) gesehen.AddRange(new object[] { f.Text, Dialoge.Feld<ToolStripComboBox>(f, "cmb_Klasse").Items.Count, Dialoge.Feld<Button>(f, "btn_close").Visible });
                    return false;
                });
                mf.Close();
            }
            // The title names class 8a and its class teacher, and cmb_Klasse offers every class in
            // the database.
            Assert.Equal(new object[] { "8a - Klassenleiter: Lind, Lea", Program.ctx.Klassen.Count(), true }, gesehen);

            // Built directly with class a and a list holding class b. Class b is picked from
            // cmb_Klasse at the end.
            using (var lz = new LZ_MainForm(a, true, new List<Klasse> { b }))
            {
                Start.Zeigen(lz);
                var grp = Dialoge.Feld<GroupBox>(lz, "grp_Montag");
                // grp_Montag's Tag holds the Monday of the week shown. Every day check below
                // compares against it.
                DateTime montag = (DateTime)grp.Tag;
                var dgv = Start.Alle(grp).OfType<DataGridView>().Single();
                // Dropping the pupil on Monday's grid creates exactly one absence of kind
                // Sonstiges for that Monday, with Info "aus Klassenbuch".
                Start.Aufruf(lz, "DG_DragDrop", dgv, new DragEventArgs(new DataObject(frei), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                var neu = Absenzen(frei).Single();
                Assert.Equal(new object[] { Absenzenart.Sonstiges, montag, "aus Klassenbuch" }, new object[] { neu.Art, neu.datum_krank, neu.Info });
                Assert.All(Start.St(neu), Assert.True);
                Dialoge.Klick(lz, "btn_heute_Click");
                // After btn_heute, the Monday list holds exactly the dropped pupil's absence.
                Assert.Single(Start.Liste<Tagesabsenz>(lz, "bs_Montag"));

                // "intern abwesend umschalten" from the grid's context menu, twice.
                var cm = Dialoge.Feld<ContextMenuStrip>(lz, "cm_Absenzen");
                var item = Dialoge.Feld<ToolStripMenuItem>(lz, "internAbwesendUmschaltenToolStripMenuItem");
                // Counts through a new context, so each round sees what was saved.
                Func<int> intern = () => { using (var ctx = new PGSqlContext()) return ctx.InternAbwesend.Count(i => i.Schueler.ASV_id == frei.ASV_id && i.Tag == montag); };
                // The first toggle adds the InternAbwesend row (1) and the second removes it (0).
                // The listed absence's flag follows each time.
                foreach (int erwartet in new[] { 1, 0 })
                {
                    dgv.ClearSelection();
                    dgv.Rows[0].Selected = true;
                    // The grid opens its menu as on the context-menu key (WM_CONTEXTMENU), which tells the menu its source.
                    typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { Message.Create(dgv.Handle, 0x7B, dgv.Handle, (IntPtr)(-1)) });
                    Start.Aufruf(lz, "internAbwesendUmschaltenToolStripMenuItem_Click", item, EventArgs.Empty);
                    // The menu is closed, so the next round opens it again from the grid.
                    cm.Close();
                    Assert.Equal(erwartet, intern());
                    Assert.Equal(erwartet == 1, Start.Liste<Tagesabsenz>(lz, "bs_Montag").Single().InternAbwesend);
                }

                Dialoge.Klick(lz, "btn_vor_Click");
                // btn_vor moves one week ahead: dat_ab's Tag and the group title both become
                // montag plus 7 days, and that Monday has no absences. btn_rueck returns to the
                // week with the absence.
                Assert.Equal(montag.AddDays(7), Dialoge.Feld<ToolStripLabel>(lz, "dat_ab").Tag);
                Assert.Equal(montag.AddDays(7).ToLongDateString(), grp.Text);
                Assert.Empty(Start.Liste<Tagesabsenz>(lz, "bs_Montag"));
                Dialoge.Klick(lz, "btn_rueck_Click");
                Assert.Single(Start.Liste<Tagesabsenz>(lz, "bs_Montag"));

                var cmb = Dialoge.Feld<ToolStripComboBox>(lz, "cmb_Klasse");
                // Choosing class b changes the title and the pupil list to b's one pupil. Monday
                // is empty, because b has no absences.
                cmb.SelectedItem = cmb.Items.Cast<Klasse>().Single(k => k.KlassenID == b.KlassenID);
                Assert.StartsWith("8b - ", lz.Text);
                Assert.Equal(new[] { "Gast" }, Start.Liste<Schueler>(lz, "bs_schueler").Select(x => x.Nachname));
                Assert.Empty(Start.Liste<Tagesabsenz>(lz, "bs_Montag"));
                lz.Close();
            }
        }

        [Fact] // The edit paths of "Absenzen anzeigen"
        public void Absenzen_anzeigen_ergaenzt_aendert_und_loescht()
        {
            var s = Start.Klasse(null, null, "Hans").SchuelerinKlasse.Single();
            DateTime tag = Mo.AddDays(3);
            // Start.Abs is given the values 2 and 3 here. A 10-minute late arrival and a finished
            // sick-room stay on the same day follow.
            s.Absenzen_des_Schuelers.Add(Start.Abs(tag, Absenzenart.fehlt, 2, 3));
            s.Verspaetungen_des_Schuelers.Add(new Verspaetung { Zeitpunkt = tag, Minuten = 10 });
            s.Sanzimmeraufenthalte_des_Schuelers.Add(new Sanzimmer { ab = tag.AddHours(9), bis = tag.AddHours(10), Resultat = SanResultat.zurueck_Unterricht });
            Program.ctx.SaveChanges();
            // Answers both late-arrival dialogs with 20 minutes. Only the new-arrival dialog also
            // gets the next day as its date. Then the matching save or OK button is clicked.
            Func<Form, bool> minuten = f =>
            {
                Dialoge.Feld<NumericUpDown>(f, "nud_Minuten").Value = 20;
                if (f is Frm_neue_Verspaetung) Dialoge.Feld<DateTimePicker>(f, "dtp_Datum").Value = tag.AddDays(1);
                Dialoge.Feld<Button>(f, f is Frm_neue_Verspaetung ? "btn_speichern" : "btn_ok").PerformClick();
                return true;
            };
            using (var f = new Frm_Absenzen_Anzeigen(s))
            {
                Start.Zeigen(f);
                // A double click on the first absence row. After the form closes, a second absence
                // of kind fehlt exists, with the same Start.St values as the first.
                Start.Aufruf(f, "dgv_absenzen_CellDoubleClick", Dialoge.Feld<DataGridView>(f, "dgv_absenzen"), new DataGridViewCellEventArgs(1, 0));
                Dialoge.Beantworten(() => Dialoge.Klick(f, "eintragBearbeitenToolStripMenuItem1_Click"), minuten);
                // Bearbeiten changes the existing arrival to 20 minutes, and Ergänzen adds one on
                // the next day with 20 minutes, hence {20, 20}.
                Dialoge.Beantworten(() => Dialoge.Klick(f, "eintragErgänzenToolStripMenuItem1_Click"), minuten);
                Assert.Equal(new[] { 20, 20 }, Start.Liste<Verspaetung>(f, "bs_spaet").Select(v => v.Minuten));
                var spaet = Dialoge.Feld<DataGridView>(f, "dgv_spaet");
                spaet.ClearSelection();
                // Row 0 is the original arrival on tag. After it is deleted, only the one on tag
                // plus 1 day is left.
                spaet.Rows[0].Selected = true;
                Assert.Equal(new[] { "Verspätung wirklich komplett löschen?" }, Dialoge.Beantworten(() => Dialoge.Klick(f, "eintragLöschenToolStripMenuItem1_Click"), null, DialogResult.Yes));
                Assert.Equal(new[] { tag.AddDays(1) }, Start.Liste<Verspaetung>(f, "bs_spaet").Select(v => v.Zeitpunkt));

                // Sick room: a second stay is added, the first one deleted.
                Dialoge.Beantworten(() => Dialoge.Klick(f, "eintragErgänzenToolStripMenuItem_Click"), g =>
                {
                    Dialoge.Feld<DateTimePicker>(g, "dtp_ab").Value = tag.AddHours(11);
                    Dialoge.Feld<DateTimePicker>(g, "dtp_bis").Value = tag.AddHours(12);
                    Dialoge.Feld<ComboBox>(g, "cmb_Resultat").SelectedItem = SanResultat.Befreit_Eltern;
                    Dialoge.Feld<Button>(g, "btn_speichern").PerformClick();
                    return true;
                });
                var san = Dialoge.Feld<DataGridView>(f, "dgv_san");
                san.ClearSelection();
                san.Rows[0].Selected = true;
                // Row 0 is the original stay. Deleting it leaves only the new Befreit_Eltern stay.
                Dialoge.Beantworten(() => Dialoge.Klick(f, "eintragLöschenToolStripMenuItem_Click"), null, DialogResult.Yes);
                Assert.Equal("Befreit_Eltern", Start.Liste<Sanzimmer>(f, "bs_san").Single().Resultat.ToString());
                f.Close();
            }
            var abs = Absenzen(s);
            Assert.Equal(2, abs.Count);
            Assert.Equal(Absenzenart.fehlt, abs[1].Art);
            Assert.Equal(Start.St(abs[0]), Start.St(abs[1]));
        }

        [Fact] // Zusatzinfo, Schülerdaten, "war am Vortag entschuldigt", MIBE bookings of one pupil
        public void Zusatzinfo_Schuelerdaten_Vortag_und_Betreuungsbuchungen_eines_Schuelers()
        {
            var s = Start.Klasse("9z", null, "Ina").SchuelerinKlasse.Single();
            DateTime tag = Mo.AddDays(4);
            s.Bemerkung = "Asthma";
            // One address, so dgv_Adressen shows one row.
            s.Adressen.Add(new Adresse { gilt_fuer = "1", PLZ = "12345", Ort = "Au", Strasse = "Weg 1" });
            s.Absenzen_des_Schuelers.Add(Start.Abs(tag, Absenzenart.fehlt));
            Program.ctx.SaveChanges();
            var gesehen = new List<object>();
            using (var mf = Start.Hauptform(tag, s))
            {
                Dialoge.Beantworten(() => Dialoge.Klick(mf, "schülerdatenAnzeigenToolStripMenuItem_Click"), f =>
                {
                    gesehen.Add(Dialoge.Feld<Label>(f, "lbl_Daten").Text);
                    gesehen.Add(Dialoge.Feld<DataGridView>(f, "dgv_Adressen").Rows.Count);
                    return false;
                });
                Dialoge.Beantworten(() => Dialoge.Klick(mf, "mIBEBuchungenToolStripMenuItem_Click"), f => { gesehen.Add(f.Text); return false; });
                Dialoge.Beantworten(() => Start.Aufruf(mf, "MainForm_Load", mf, EventArgs.Empty));
                Dialoge.Feld<CheckBox>(mf, "checkBox1").Checked = false;
                // checkBox1 is unticked and the first absence row selected, so the Zusatzinfo
                // action has a row to act on.
                Dialoge.Feld<DataGridView>(mf, "dgv_absenzen").Rows[0].Selected = true;
                Dialoge.Beantworten(() => Dialoge.Klick(mf, "zusatzinfoEintragenToolStripMenuItem_Click"), f =>
                {
                    Dialoge.Feld<TextBox>(f, "txt_Eingabe").Text = "Arzt um 10";
                    Dialoge.Feld<Button>(f, "btn_ok").PerformClick();
                    return true;
                });
            }
            // lbl_Daten begins with name and class and ends with the Attestpflicht line and the
            // pupil's Bemerkung. Then come the address row count 1 and the MIBE form's title.
            Assert.StartsWith("Name: Ina, Kim" + Environment.NewLine + "Klasse: 9z" + Environment.NewLine, (string)gesehen[0]);
            Assert.EndsWith("Attestpflicht: nein" + Environment.NewLine + "Bemerkung: Asthma", (string)gesehen[0]);
            Assert.Equal(new object[] { 1, "MIBE-Buchungen von Ina Kim" }, gesehen.Skip(1));
            // The Zusatzinfo is stored as the pupil's newest absence: kind Info on tag, with the
            // entered text as Bemerkung.
            var info = Absenzen(s).Last();
            Assert.Equal(new object[] { Absenzenart.Info, tag, "Arzt um 10" }, new object[] { info.Art, info.datum_krank, info.Bemerkung });

            using (var f = new frm_Kontrolle(tag))
            {
                Start.Zeigen(f);
                Dialoge.Feld<TextBox>(f, "txt_info").Text = "laut Mutter";
                // Vortag stores a Nachforschung with the prefixed text and an Attest absence on
                // tag with Info "Nachforschung". After that, the pupil no longer appears in the
                // control list.
                Dialoge.Klick(f, "btn_Vortag_Click");
                Assert.Empty(Start.Liste<Tagesabsenz>(f, "bs_absenzen"));
                f.Close();
            }
            using (var ctx = new PGSqlContext())
            {
                Assert.Equal("war am Vortag entschuldigt: laut Mutter", ctx.Nachforschungen.Single(n => n.Schueler.ASV_id == s.ASV_id).Info);
                Assert.True(ctx.Absenzen.Any(x => x.Schueler.ASV_id == s.ASV_id && x.Art == Absenzenart.Attest && x.datum_krank == tag && x.Info == "Nachforschung"));
            }

            using (var f = new Frm_MIBE_Buchungen_proSchueler(s))
            {
                f.Show();
                // Books group 3 from Mo for 30 days, with Essen on Tuesday. Mo plus 1 day is a
                // Tuesday inside that range, so GetMibeSchueler for that day includes the pupil.
                Dialoge.Beantworten(() => Dialoge.Klick(f, "btn_neu_Click"), d =>
                {
                    Dialoge.Feld<DateTimePicker>(d, "dtp_ab").Value = Mo;
                    Dialoge.Feld<DateTimePicker>(d, "dtp_bis").Value = Mo.AddDays(30);
                    Dialoge.Feld<NumericUpDown>(d, "nud_Gruppe").Value = 3;
                    Dialoge.Feld<ComboBox>(d, "cb_Di").SelectedItem = Buchungsart.Essen;
                    Dialoge.Feld<Button>(d, "btn_OK").PerformClick();
                    return true;
                });
                Assert.Equal(3, Start.Liste<MIBE_Buchung>(f, "bs_Buchungen").Single().Gruppe);
                Assert.Contains(Program.ctx.GetMibeSchueler(Mo.AddDays(1)), x => x.ASV_id == s.ASV_id);
                // Answering Yes to the single confirmation deletes the booking, from the list and
                // from the database.
                Assert.Equal(new[] { "Markierte Buchung endgültig löschen?" }, Dialoge.Beantworten(() => Dialoge.Klick(f, "btn_loeschen_Click"), null, DialogResult.Yes));
                Assert.Empty(Start.Liste<MIBE_Buchung>(f, "bs_Buchungen"));
                f.Close();
            }
            using (var ctx = new PGSqlContext()) Assert.False(ctx.MIBE_Buchungen.Any(x => x.Schueler.ASV_id == s.ASV_id));
        }

        [Fact] // The reports behind MainForm's menus, on the selected class, pupil and day
        public void Berichte_aus_den_Menues_des_Hauptfensters()
        {
            var kl = Start.Klasse("5r", null, "Rabe", "Specht");
            DateTime tag = Mo.AddDays(7);
            var specht = kl.SchuelerinKlasse.Single(x => x.Nachname == "Specht");
            // Rabe has one absence on tag, and Specht has an Attest on tag plus a fehlt absence on
            // the next day, so three absences in all.
            kl.SchuelerinKlasse.Single(x => x.Nachname == "Rabe").Absenzen_des_Schuelers.Add(Start.Abs(tag, Absenzenart.fehlt, 1, 2));
            specht.Absenzen_des_Schuelers.Add(Start.Abs(tag, Absenzenart.Attest));
            specht.Absenzen_des_Schuelers.Add(Start.Abs(tag.AddDays(1), Absenzenart.fehlt, 3));
            Program.ctx.SaveChanges();
            Program.Option.Schuelerbericht_Infotext = "Bitte unterschreiben";
            Func<Form, bool> zeitraum = f =>
            {
                // The report preview is left alone. Any other form is a period dialog: it gets tag
                // to tag and is confirmed.
                if (f is PerpetuumSoft.Reporting.View.PreviewForm) return false;
                Dialoge.Feld<DateTimePicker>(f, "dtp_von").Value = tag;
                Dialoge.Feld<DateTimePicker>(f, "dtp_bis").Value = tag;
                Dialoge.Feld<Button>(f, "btn_ok").PerformClick();
                return true;
            };
            // klasse and fehlende are the fixed openings of the report dumps. The row count that
            // follows each one is the actual check.
            string nl = Environment.NewLine, klasse = "Klassenbericht" + nl + "Parameter Art = " + nl + "Datenquelle Absenzen (", fehlende = "Parameter Art = nur Schüler mit fehlenden Entschuldigungen" + nl + "Datenquelle Absenzen (";
            string rabe = nl + "Datenquelle Schueler:" + nl + "  Klasse=5r (Lind L.); ASV_id=" + kl.KlassenID + "Rabe;";
            // Maps each menu handler to a piece of text that its one shown report must contain.
            var erwartet = new Dictionary<string, string>
            {
                ["tagesbericht1ToolStripMenuItem_Click"] = "Datenquelle TA (2 Zeilen):", ["tagesbericht2kurz1SeiteProKlasseToolStripMenuItem_Click"] = "Datenquelle TA (2 Zeilen):",
                ["tagesbericht3mitDetailsToolStripMenuItem_Click"] = "Datenquelle TA (2 Zeilen):", ["tagesbericht4mitDetails1SeiteProKlasseToolStripMenuItem_Click"] = "Datenquelle TA (2 Zeilen):",
                ["übersichtDerFehltageToolStripMenuItem_Click"] = klasse + "3 Zeilen):", ["klassenberichtZeitraumToolStripMenuItem_Click"] = klasse + "2 Zeilen):",
                ["klassenberichtMitInfosToolStripMenuItem_Click"] = "Bericht" + nl + "Parameter Art = " + nl + "Datenquelle Absenzen (3 Zeilen):",
                ["klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem_Click"] = fehlende + "2 Zeilen):", ["klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem_Click"] = fehlende + "1 Zeilen):",
                ["fehltagestatistikToolStripMenuItem_Click"] = "Fehltagebericht" + nl + "Datenquelle Klasse:",
                ["schülerberichteZusammengefasstFürGanzeKlasseToolStripMenuItem_Click"] = "--- Seite 2 von 2 ---" + nl + "Schuelerbericht_Ergebnis",
                ["schülerberichteZusammengefasstFürGanzeKlassemitUnterschriftToolStripMenuItem_Click"] = "Parameter Infotext = Bitte unterschreiben",
                ["schülerberichteDetailiertFürGanzeKlasseToolStripMenuItem_Click"] = "--- Seite 2 von 2 ---" + nl + "Schuelerbericht_Detail",
                ["CMSchueler_SchuelerberichtErgebnisToolStripMenuItem_Click"] = "Schuelerbericht_Ergebnis" + rabe, ["CMSchueler_schülerberichtAnzeigenDetailsToolStripMenuItem_Click"] = "Schuelerbericht_Detail" + rabe,
                ["CMAbsenz_schülerberichtAnzeigenErgebnisToolStripMenuItem_Click"] = "Schuelerbericht_Ergebnis" + rabe, ["CMAbsenz_schülerberichtAnzeigenDetailsToolStripMenuItem1_Click"] = "Schuelerbericht_Detail" + rabe,
                // For all classes of the list
                ["klassenberichtToolStripMenuItem_Click"] = "VollerName=Rabe Kim", ["klassenberichtZeitraumToolStripMenuItem1_Click"] = "VollerName=Rabe Kim",
                ["klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem1_Click"] = "VollerName=Rabe Kim", ["klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem1_Click"] = "VollerName=Rabe Kim",
            };
            using (var mf = new MainForm())
            {
                Start.Zeigen(mf);
                Auswaehlen(mf, kl);
                Dialoge.Feld<DateTimePicker>(mf, "dtp_Anzeige").Value = tag;
                Dialoge.Feld<ListBox>(mf, "lb_schueler").SelectedIndex = 0;
                Dialoge.Feld<DataGridView>(mf, "dgv_absenzen").Rows[0].Selected = true;
                // Every click must yield exactly one text containing the expected piece. On
                // failure, the message shows the handler and the full text.
                foreach (var e in erwartet)
                {
                    string text = Assert.Single(Dialoge.Beantworten(() => Dialoge.Klick(mf, e.Key), zeitraum));
                    Assert.True(text.Contains(e.Value), e.Key + ":" + nl + text);
                }
                // Cleaning up the old year: "Ja" to printing the class reports first shows them and stops before deleting.
                var texte = Dialoge.Beantworten(() => Dialoge.Klick(mf, "bereinigenTestToolStripMenuItem_Click"), zeitraum, DialogResult.Yes);
                Assert.Equal(4, texte.Count);
                Assert.Contains("VollerName=Rabe Kim", texte[2]);
                Assert.StartsWith("Sie müssen die Funktion zum Bereinigen des Schuljahres", texte[3]);
                mf.Close();
            }
            // Nothing was deleted: the three absences created above are all still stored.
            Assert.Equal(3, Absenzen(kl.SchuelerinKlasse.Single(x => x.Nachname == "Rabe")).Count + Absenzen(specht).Count);
        }

        [Fact] // Settings file alone, then the classroom module's file from it
        public void Setup_schreibt_Settingsdatei_und_daraus_die_KlaZi_Datei()
        {
            string ordner = Path.Combine(Path.GetTempPath(), "sabs_settings_" + Guid.NewGuid().ToString("N"));
            // The KlaZi file also goes to the common application data folder. The finally block
            // deletes the folder two levels above it.
            string klazi = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "VELNELIA", "KlaZi", "KlaZi_PG_Settings.xml");
            Directory.CreateDirectory(ordner);
            // progpfad is pointed at the temporary folder, so both settings files are written
            // there.
            SetupProgram.progpfad = ordner;
            // Reads a settings file back with XmlSerializer into the setup program's settings
            // type.
            Func<string, SetupSettings> lesen = datei => { using (var r = new StreamReader(datei)) return (SetupSettings)new XmlSerializer(typeof(SetupSettings)).Deserialize(r); };
            try
            {
                using (var f = DBSetupTests.Formular("schule_db", "schulrolle", "Kennwort7", "Kennwort7"))
                {
                    // Writing the settings shows no dialog. The file holds database and user as
                    // given and the password encrypted, which decrypts back to "Kennwort7".
                    Assert.Empty(Dialoge.Beantworten(() => Dialoge.Klick(f, "btn_Settings_Click")));
                    var settings = lesen(Path.Combine(ordner, "SABS_PG_Settings.xml"));
                    Assert.Equal(new[] { "schule_db", "schulrolle", "Kennwort7" }, new[] { settings.Datenbank, settings.DBUser, StringCipher.Decrypt(settings.DBPasswort, "<SETTINGS_CIPHER_KEY>") });
                    // The KlaZi file repeats server, database and user, stores the password in
                    // another form, and is written identically to the common folder.
                    Assert.Equal(new[] { "Datei KlaZi_PG_Settings.xml wurde erstellt." }, Dialoge.Beantworten(() => Dialoge.Klick(f, "button2_Click")));
                    var web = lesen(Path.Combine(ordner, "KlaZi_PG_Settings.xml"));
                    Assert.Equal(new[] { settings.server, "schule_db", "schulrolle" }, new[] { web.server, web.Datenbank, web.DBUser });
                    Assert.NotEqual(settings.DBPasswort, web.DBPasswort);
                    Assert.Equal(File.ReadAllText(Path.Combine(ordner, "KlaZi_PG_Settings.xml")), File.ReadAllText(klazi));
                }
            }
            finally
            {
                Directory.Delete(ordner, true);
                Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(klazi)), true);
            }
        }
    }
}
