using System;
using System.Collections.Generic;
using System.Linq;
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

        public RecordingTests() => Start.Admin();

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

        [Fact]
        public void Fehlt_ueber_ein_Wochenende_nur_an_Schultagen()
        {
            var s = Start.Klasse(null, null, "Anna").SchuelerinKlasse.Single();
            using (var mf = Start.Hauptform(Fr, s))
            {
                Dialoge.Feld<DateTimePicker>(mf, "dtp_krankbis").Value = Mo;
                // "Schüler wirklich für mehrere Tage als fehlend melden?" - Ja
                Dialoge.Beantworten(() => Dialoge.Klick(mf, "btn_fehlt_Click"), null, DialogResult.Yes);
            }
            var abs = Absenzen(s);
            Assert.Equal(new[] { Fr, Mo }, abs.Select(a => a.datum_krank));
            Assert.All(abs, a => { Assert.Equal(Absenzenart.fehlt, a.Art); Assert.Equal(Mo, a.datum_bis); Assert.All(Start.St(a), Assert.True); });
        }

        [Fact]
        public void Einzelne_Stunden_werden_fuer_den_Tag_gespeichert_leere_Auswahl_speichert_nichts()
        {
            var s = Start.Klasse(null, null, "Ben").SchuelerinKlasse.Single();
            using (var mf = Start.Hauptform(Mo, s))
            {
                Dialoge.Beantworten(() => Dialoge.Klick(mf, "btn_fehlt_Stundenweise_Click"), f => Stundenauswahl(f));
                Assert.Empty(Absenzen(s));
                Dialoge.Beantworten(() => Dialoge.Klick(mf, "btn_fehlt_Stundenweise_Click"), f => Stundenauswahl(f, 3, 4));
                // On Sunday nothing is asked and nothing stored.
                Dialoge.Feld<DateTimePicker>(mf, "dtp_Anzeige").Value = Mo.AddDays(-1);
                Dialoge.Beantworten(() => Dialoge.Klick(mf, "btn_fehlt_Stundenweise_Click"), f => Stundenauswahl(f, 5));
            }
            var a = Absenzen(s).Single();
            Assert.Equal(Mo, a.datum_krank);
            Assert.Equal("fehlt stundenweise", a.Info);
            Assert.Equal(new[] { 2, 3 }, Start.St(a).Select((b, i) => b ? i : -1).Where(i => i >= 0));
        }

        [Fact]
        public void Verspaetung_mit_Minuten_in_Haupt_und_Wochenansicht_ohne_Minuten_nichts()
        {
            var kl = Start.Klasse(null, null, "Cem");
            var s = kl.SchuelerinKlasse.Single();
            using (var mf = Start.Hauptform(Mo, s))
            {
                Dialoge.Beantworten(() => Dialoge.Klick(mf, "btn_spaet_Click_1"), f => Minuten(f, 0));
                Assert.False(Program.ctx.Verspaetungen.Any(v => v.Schueler.ASV_id == s.ASV_id));
                Dialoge.Beantworten(() => Dialoge.Klick(mf, "btn_spaet_Click_1"), f => Minuten(f, 12));
            }
            // Week view: a pupil dropped onto a day's late list.
            DateTime tag;
            using (var lz = new LZ_MainForm(kl, true, new List<Klasse>()))
            {
                var lb = (ListBox)Start.Alle(lz).OfType<SplitContainer>().First().Panel2.Controls[0];
                Control g = lb;
                while (!(g is GroupBox)) g = g.Parent;
                tag = (DateTime)g.Tag;
                foreach (int min in new[] { 0, 7 })
                {
                    var args = new DragEventArgs(new DataObject(s), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                    Dialoge.Beantworten(() => Start.Aufruf(lz, "LB_DragDrop", lb, args), f => Minuten(f, min));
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
            Program.Option.Samstag = Program.Option.Sonntag = true;
            var s = Start.Klasse(null, null, "Dana").SchuelerinKlasse.Single();
            using (var mf = Start.Hauptform(DateTime.Today, s)) Dialoge.Klick(mf, "insSanzimmerToolStripMenuItem_Click");
            var san = Program.ctx.Sanzimmer.Single(x => x.Schueler.ASV_id == s.ASV_id);
            Assert.Equal(SanResultat.im_Sanzimmer, san.Resultat);

            // Cancel changes nothing; Speichern ends the stay with its result.
            bool ok = true;
            Dialoge.Beantworten(() => ok = new Frm_Sanzimmer_Eintrag(san).Anzeigen());
            Assert.False(ok);
            Dialoge.Beantworten(() => ok = new Frm_Sanzimmer_Eintrag(san).Anzeigen(), f =>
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
            var kl = Start.Klasse(null, null, "Emil", "Finn", "Gina");
            var sch = kl.SchuelerinKlasse.OrderBy(x => x.Nachname).ToList();
            using (var mf = Start.Hauptform(Fr))
            {
                Dialoge.Beantworten(() => Dialoge.Klick(mf, "btn_Sammelbeurlaubung_Click"), f =>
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
                Assert.All(abs, a => { Assert.Equal("Schullandheim", a.Bemerkung); Assert.Equal(new[] { true, true, true, true, true, true, false, false, false, false, false, false }, Start.St(a)); });
                // Both days share one time stamp, so "Neu drucken" finds the whole leave again.
                Assert.Equal(2, Program.ctx.GetList_zusammenhaengend(Program.ctx.Absenzen.Find(abs[0].Absenz_id)).Count);
                Assert.Equal(2, Program.ctx.InternAbwesend.Count(i => i.Schueler.ASV_id == s.ASV_id));
            }
            Assert.Empty(Absenzen(sch[2]));
        }

        [Fact]
        public void Ausfuehrliche_Entschuldigung_aus_der_Wochenansicht()
        {
            var kl = Start.Klasse(null, null, "Hugo");
            var s = kl.SchuelerinKlasse.Single();
            using (var lz = new LZ_MainForm(kl, true, new List<Klasse>()))
            {
                Dialoge.Beantworten(() => Dialoge.Klick(lz, "entschuldigungErfassenToolStripMenuItem_Click"), f =>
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
