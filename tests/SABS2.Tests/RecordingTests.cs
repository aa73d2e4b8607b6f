using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SABS2.Entities;
using SABS2.Forms;
using Xunit;

namespace SABS2.Tests
{
    /// <summary>Recording absences, lateness, sick room and leave through MainForm, LZ_MainForm and their dialogs.</summary>
    public class RecordingTests : IClassFixture<TestDb>
    {
        static readonly DateTime Fr = new DateTime(2024, 3, 8), Mo = Fr.AddDays(3);

        /// <summary>A class with a teacher and the named pupils; school days Monday to Friday (or every day).</summary>
        static Klasse Klasse_anlegen(bool jederTag, params string[] namen)
        {
            var o = Program.Option;
            o.Montag = o.Dienstag = o.Mittwoch = o.Donnerstag = o.Freitag = true;
            o.Samstag = o.Sonntag = jederTag;
            Program.AngemeldeterUser = Program.ctx.Users.Single(u => u.Username == "admin");
            Program.GlobalData.Lizenz = Program.GlobalData.Lizenz ?? new SABS2.Code.Lizenzen.lizenz("Testschule", null, true, true);
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            var kl = Program.ctx.Klassen.Create();
            kl.KlassenID = id; kl.Klassenbezeichnung = "R" + id.Substring(0, 4); kl.Jahrgangsstufe = "7";
            kl.Klassenleiter = new Lehrer { ASV_Id = "L" + id, Nachname = "Lind", Vorname = "Lea", Kuerzel = "LI" };
            foreach (var n in namen)
            {
                var s = Program.ctx.Schuelers.Create();
                s.ASV_id = id + n; s.Nachname = n; s.Vorname = "Kim"; s.Geburtstag = new DateTime(2011, 1, 1); s.Klasse = kl;
                Program.ctx.Schuelers.Add(s);
            }
            Program.ctx.Klassen.Add(kl);
            Program.ctx.SaveChanges();
            return kl;
        }

        /// <summary>MainForm showing the given day with the given pupils selected, as a click in its lists leaves it.</summary>
        static MainForm Hauptform(DateTime tag, params Schueler[] auswahl)
        {
            var mf = new MainForm();
            Dialoge.Feld<DateTimePicker>(mf, "dtp_Anzeige").Value = tag;
            Dialoge.Feld<BindingSource>(mf, "bs_schueler").DataSource = auswahl.ToList();
            var lb = Dialoge.Feld<ListBox>(mf, "lb_schueler");
            mf.BindingContext = new BindingContext();
            for (int i = 0; i < lb.Items.Count; i++) lb.SetSelected(i, true);
            return mf;
        }

        /// <summary>Runs the action; every window it opens (message boxes included) goes to "antwort", or is closed.</summary>
        static void Antworten(Action aktion, Func<Form, bool> antwort)
        {
            var gesehen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (var t = new Timer { Interval = 100 })
            {
                t.Tick += (o, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) if (f.Visible && gesehen.Add(f) && !antwort(f)) f.Close(); };
                t.Start();
                aktion();
            }
        }

        /// <summary>Ticks exactly the given lessons in a dialog with the lesson panel.</summary>
        static void Stunden(Form f, params int[] stunden)
        {
            var chk = Dialoge.Feld<FlowLayoutPanel>(f, "flp_Stunden").Controls.Cast<CheckBox>().ToList();
            for (int i = 0; i < 12; i++) chk[i].Checked = stunden.Contains(i + 1);
        }

        static bool Stundenauswahl(Form f, params int[] stunden)
        {
            Stunden(f, stunden);
            Dialoge.Feld<Button>(f, "btn_ok").PerformClick();
            return true;
        }

        static bool Minuten(Form f, int minuten)
        {
            Dialoge.Feld<NumericUpDown>(f, "nud_Minuten").Value = minuten;
            Dialoge.Feld<Button>(f, "btn_ok").PerformClick();
            return true;
        }

        static List<Absenz> Absenzen(Schueler s)
        {
            using (var ctx = new PGSqlContext())
                return ctx.Absenzen.Where(a => a.Schueler.ASV_id == s.ASV_id).OrderBy(a => a.datum_krank).ThenBy(a => a.Art).ToList();
        }

        static bool[] St(Absenz a) => new[] { a.s1, a.s2, a.s3, a.s4, a.s5, a.s6, a.s7, a.s8, a.s9, a.s10, a.s11, a.s12 };

        [Fact]
        public void Fehlt_ueber_ein_Wochenende_nur_an_Schultagen()
        {
            var s = Klasse_anlegen(false, "Anna").SchuelerinKlasse.Single();
            using (var mf = Hauptform(Fr, s))
            {
                Dialoge.Feld<DateTimePicker>(mf, "dtp_krankbis").Value = Mo;
                // "Schüler wirklich für mehrere Tage als fehlend melden?" - Ja
                Antworten(() => Dialoge.Klick(mf, "btn_fehlt_Click"), f => { f.DialogResult = DialogResult.Yes; return true; });
            }
            var abs = Absenzen(s);
            Assert.Equal(new[] { Fr, Mo }, abs.Select(a => a.datum_krank));
            Assert.All(abs, a => { Assert.Equal(Absenzenart.fehlt, a.Art); Assert.Equal(Mo, a.datum_bis); Assert.All(St(a), Assert.True); });
        }

        [Fact]
        public void Einzelne_Stunden_werden_fuer_den_Tag_gespeichert_leere_Auswahl_speichert_nichts()
        {
            var s = Klasse_anlegen(false, "Ben").SchuelerinKlasse.Single();
            using (var mf = Hauptform(Mo, s))
            {
                Antworten(() => Dialoge.Klick(mf, "btn_fehlt_Stundenweise_Click"), f => Stundenauswahl(f));
                Assert.Empty(Absenzen(s));
                Antworten(() => Dialoge.Klick(mf, "btn_fehlt_Stundenweise_Click"), f => Stundenauswahl(f, 3, 4));
                // On Sunday nothing is asked and nothing stored.
                Dialoge.Feld<DateTimePicker>(mf, "dtp_Anzeige").Value = Mo.AddDays(-1);
                Antworten(() => Dialoge.Klick(mf, "btn_fehlt_Stundenweise_Click"), f => Stundenauswahl(f, 5));
            }
            var a = Absenzen(s).Single();
            Assert.Equal(Mo, a.datum_krank);
            Assert.Equal("fehlt stundenweise", a.Info);
            Assert.Equal(new[] { 2, 3 }, St(a).Select((b, i) => b ? i : -1).Where(i => i >= 0));
        }

        [Fact]
        public void Verspaetung_mit_Minuten_in_Haupt_und_Wochenansicht_ohne_Minuten_nichts()
        {
            var kl = Klasse_anlegen(false, "Cem");
            var s = kl.SchuelerinKlasse.Single();
            using (var mf = Hauptform(Mo, s))
            {
                Antworten(() => Dialoge.Klick(mf, "btn_spaet_Click_1"), f => Minuten(f, 0));
                Assert.False(Program.ctx.Verspaetungen.Any(v => v.Schueler.ASV_id == s.ASV_id));
                Antworten(() => Dialoge.Klick(mf, "btn_spaet_Click_1"), f => Minuten(f, 12));
            }
            // Week view: a pupil dropped onto a day's late list.
            DateTime tag;
            using (var lz = new LZ_MainForm(kl, true, new List<Klasse>()))
            {
                Func<Control, IEnumerable<Control>> alle = null;
                alle = c => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(alle(k)));
                var lb = (ListBox)alle(lz).OfType<SplitContainer>().First().Panel2.Controls[0];
                Control g = lb;
                while (!(g is GroupBox)) g = g.Parent;
                tag = (DateTime)g.Tag;
                var drop = typeof(LZ_MainForm).GetMethod("LB_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (int min in new[] { 0, 7 })
                {
                    var args = new DragEventArgs(new DataObject(s), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                    Antworten(() => drop.Invoke(lz, new object[] { lb, args }), f => Minuten(f, min));
                }
            }
            using (var ctx = new PGSqlContext())
            {
                var sp = ctx.Verspaetungen.Where(v => v.Schueler.ASV_id == s.ASV_id).OrderBy(v => v.Minuten).ToList();
                Assert.Equal(new[] { 7, 12 }, sp.Select(v => v.Minuten));
                Assert.Equal(new[] { tag, Mo }, sp.Select(v => v.Zeitpunkt));
            }
        }

        [Fact]
        public void Sanzimmer_Aufenthalt_wird_eingetragen_und_beendet()
        {
            var s = Klasse_anlegen(true, "Dana").SchuelerinKlasse.Single();
            using (var mf = Hauptform(DateTime.Today, s)) Dialoge.Klick(mf, "insSanzimmerToolStripMenuItem_Click");
            var san = Program.ctx.Sanzimmer.Single(x => x.Schueler.ASV_id == s.ASV_id);
            Assert.Equal(SanResultat.im_Sanzimmer, san.Resultat);

            // Cancel changes nothing; Speichern ends the stay with its result.
            bool ok = true;
            Antworten(() => ok = new Frm_Sanzimmer_Eintrag(san).Anzeigen(), f => false);
            Assert.False(ok);
            Antworten(() => ok = new Frm_Sanzimmer_Eintrag(san).Anzeigen(), f =>
            {
                Dialoge.Feld<ComboBox>(f, "cmb_Resultat").SelectedItem = SanResultat.zurueck_Unterricht;
                Dialoge.Feld<DateTimePicker>(f, "dtp_bis").Value = san.ab.AddMinutes(25);
                Dialoge.Feld<Button>(f, "btn_speichern").PerformClick();
                return true;
            });
            Assert.True(ok);
            using (var ctx = new PGSqlContext())
            {
                var neu = ctx.Sanzimmer.Single(x => x.Schueler.ASV_id == s.ASV_id);
                Assert.Equal(SanResultat.zurueck_Unterricht, neu.Resultat);
                Assert.Equal(25, Math.Round((neu.bis - neu.ab).TotalMinutes));
            }
        }

        [Fact]
        public void Sammelbeurlaubung_legt_je_Schultag_und_Schueler_die_Eintraege_an()
        {
            var kl = Klasse_anlegen(false, "Emil", "Finn", "Gina");
            var sch = kl.SchuelerinKlasse.OrderBy(x => x.Nachname).ToList();
            using (var mf = Hauptform(Fr))
            {
                Antworten(() => Dialoge.Klick(mf, "btn_Sammelbeurlaubung_Click"), f =>
                {
                    Dialoge.Feld<ComboBox>(f, "cmb_Klasse").SelectedItem = kl;
                    var clb = Dialoge.Feld<CheckedListBox>(f, "clb_Schueler");
                    for (int i = 0; i < clb.Items.Count; i++) clb.SetItemChecked(i, ((Schueler)clb.Items[i]).Nachname != "Gina");
                    Dialoge.Feld<DateTimePicker>(f, "dtp_von").Value = Fr;
                    Dialoge.Feld<DateTimePicker>(f, "dtp_bis").Value = Mo;
                    Stunden(f, 1, 2, 3, 4, 5, 6);
                    Dialoge.Feld<TextBox>(f, "txt_Grund").Text = "Schullandheim";
                    Dialoge.Feld<CheckBox>(f, "chk_SE").Checked = true;
                    Dialoge.Feld<CheckBox>(f, "chk_InternAbwesend").Checked = true;
                    Dialoge.Feld<CheckBox>(f, "chk_drucken").Checked = false;
                    Dialoge.Feld<Button>(f, "btn_speichern").PerformClick();
                    return true;
                });
            }
            foreach (var s in sch.Take(2))
            {
                var abs = Absenzen(s);
                Assert.Equal(new[] { Fr, Fr, Mo, Mo }, abs.Select(a => a.datum_krank));
                Assert.Equal(new[] { "beurlaubt", "SE", "beurlaubt", "SE" }, abs.Select(a => a.Art.ToString()));
                Assert.All(abs, a => { Assert.Equal("Schullandheim", a.Bemerkung); Assert.Equal(new[] { true, true, true, true, true, true, false, false, false, false, false, false }, St(a)); });
                // Both days share one time stamp, so "Neu drucken" finds the whole leave again.
                Assert.Equal(2, Program.ctx.GetList_zusammenhaengend(Program.ctx.Absenzen.Find(abs[0].Absenz_id)).Count);
                Assert.Equal(2, Program.ctx.InternAbwesend.Count(i => i.Schueler.ASV_id == s.ASV_id));
            }
            Assert.Empty(Absenzen(sch[2]));
        }

        [Fact]
        public void Ausfuehrliche_Entschuldigung_aus_der_Wochenansicht()
        {
            var kl = Klasse_anlegen(false, "Hugo");
            var s = kl.SchuelerinKlasse.Single();
            using (var lz = new LZ_MainForm(kl, true, new List<Klasse>()))
            {
                Antworten(() => Dialoge.Klick(lz, "entschuldigungErfassenToolStripMenuItem_Click"), f =>
                {
                    Dialoge.Feld<DateTimePicker>(f, "dtp_von").Value = Fr;
                    Dialoge.Feld<DateTimePicker>(f, "dtp_bis").Value = Mo;
                    Dialoge.Feld<ComboBox>(f, "cmb_Art").SelectedItem = Absenzenart.Attest;
                    Stunden(f, 1, 2);
                    Dialoge.Feld<Button>(f, "btn_speichern").PerformClick();
                    return true;
                });
            }
            var abs = Absenzen(s);
            Assert.Equal(new[] { Fr, Mo }, abs.Select(a => a.datum_krank));
            Assert.All(abs, a => { Assert.Equal(Absenzenart.Attest, a.Art); Assert.True(a.s1 && a.s2 && !a.s3); });
        }
    }
}
