/*
 * Drives the MIBE booking, overview and invoice forms against the test database, with the class
 * and its pupils made by Start.Klasse. Each pupil's ASV id is the class id followed by the
 * surname, as the assertions build it. Sammelbuchung fills the group booking form and answers its
 * Frm_MIBE_Buchungsdaten dialog with group 2, food on Monday, and care and food on Wednesday.
 * Results are read through Program.ctx or, to show what was saved, through a new PGSqlContext. The
 * second test renews Program.ctx after each window has loaded, then checks that its change is
 * still saved.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SABS2.Entities;
using SABS2.Forms;
using Xunit;

namespace SABS2.Tests
{
    /// <summary>Lunch and after-school care (MIBE): bookings, the overview and invoices, through the program's forms.</summary>
    public class MibeTests : IClassFixture<TestDb>
    {
        /// <summary>Books the given pupils of the class through Frm_MIBE_Sammelbuchungen, filling the booking dialog;
        /// returns the texts of the message boxes.</summary>
        static System.Collections.Generic.List<string> Sammelbuchung(Klasse kl, string[] namen, DateTime ab, DateTime bis)
        {
            using (var f = new Frm_MIBE_Sammelbuchungen())
            {
                // The form is shown before any field is set, so its class list and pupil list are
                // filled.
                f.Show();
                Dialoge.Feld<ComboBox>(f, "cb_Klasse").SelectedItem = kl;
                var lb = Dialoge.Feld<ListBox>(f, "lb_Schueler");
                lb.ClearSelected();
                // Each item is a Schueler; only those whose surname is in namen end up selected.
                for (int i = 0; i < lb.Items.Count; i++) lb.SetSelected(i, namen.Contains(((Schueler)lb.Items[i]).Nachname));
                var texte = Dialoge.Beantworten(() => Dialoge.Klick(f, "btn_Buchen_Click"), d =>
                {
                    // Returning false for other dialogs lets Beantworten close them.
                    if (!(d is Frm_MIBE_Buchungsdaten)) return false;
                    Dialoge.Feld<DateTimePicker>(d, "dtp_ab").Value = ab;
                    Dialoge.Feld<DateTimePicker>(d, "dtp_bis").Value = bis;
                    Dialoge.Feld<NumericUpDown>(d, "nud_Gruppe").Value = 2;
                    Dialoge.Feld<ComboBox>(d, "cb_Mo").SelectedItem = Buchungsart.Essen;
                    Dialoge.Feld<ComboBox>(d, "cb_Mi").SelectedItem = Buchungsart.Betreuung_und_Essen;
                    Dialoge.Feld<Button>(d, "btn_OK").PerformClick();
                    return true;
                });
                // The message texts are returned only after the booking dialog has been answered
                // and the form closed.
                f.Close();
                return texte;
            }
        }

        [Fact]
        public void Sammelbuchung_Uebersicht_Aenderung_Loeschen_und_Rechnung()
        {
            Klasse kl = Start.Klasse(null, null, "Adler", "Biber");
            string id = kl.KlassenID;
            // 3 March 2036 is a Monday; dienstag is the day after it.
            DateTime montag = new DateTime(2036, 3, 3), dienstag = montag.AddDays(1);
            // The first booking covers all of March and must raise no message box.
            Assert.Empty(Sammelbuchung(kl, new[] { "Adler", "Biber" }, new DateTime(2036, 3, 1), new DateTime(2036, 3, 31)));

            // Booked on Monday, not on Tuesday (no care booked on that weekday).
            Assert.Equal(new[] { id + "Adler", id + "Biber" }, Program.ctx.GetMibeSchueler(montag).Select(s => s.ASV_id).Where(a => a.StartsWith(id)).OrderBy(a => a));
            Assert.DoesNotContain(Program.ctx.GetMibeSchueler(dienstag), s => s.ASV_id.StartsWith(id));

            // A second booking that overlaps the first is refused for that pupil.
            var meldungen = Sammelbuchung(kl, new[] { "Adler" }, new DateTime(2036, 3, 20), new DateTime(2036, 4, 10));
            // The refusal comes as one message box that names the pupil; the first booking stays
            // the only one.
            Assert.Contains("Adler Kim", Assert.Single(meldungen));
            Assert.Single(Program.ctx.MIBE_Buchungen.Where(b => b.Schueler.ASV_id == id + "Adler"));

            using (var ue = new Frm_MIBE_Buchungsuebersicht())
            {
                ue.Show();
                var dgv = Dialoge.Feld<DataGridView>(ue, "dgv_Buchungen");
                // Finds a grid row by the ASV id of its bound booking's pupil.
                Func<string, DataGridViewRow> zeile = n => dgv.Rows.Cast<DataGridViewRow>().Single(r => ((MIBE_Buchung)r.DataBoundItem).Schueler.ASV_id == id + n);
                Assert.Equal("Adler Kim", zeile("Adler").Cells["col_Name"].Value);
                // col_s1 shows Essen, the type booked for Monday.
                Assert.Equal(Buchungsart.Essen, zeile("Adler").Cells["col_s1"].Value);

                // Move Adler's booking to group 4 (the question is answered "yes").
                dgv.ClearSelection(); zeile("Adler").Selected = true;
                // The new group must be set before the handler runs; Beantworten answers its
                // question with OK.
                Dialoge.Feld<NumericUpDown>(ue, "numericUpDown1").Value = 4;
                Dialoge.Beantworten(() => Dialoge.Klick(ue, "btn_Gruppe_aendern_Click"));
                // Delete Biber's booking.
                dgv.ClearSelection(); zeile("Biber").Selected = true;
                Dialoge.Beantworten(() => Dialoge.Klick(ue, "btn_loeschen_Click"));
                ue.Close();
            }
            using (var ctx = new PGSqlContext())
            {
                Assert.Equal(4, ctx.MIBE_Buchungen.Single(b => b.Schueler.ASV_id == id + "Adler").Gruppe);
                Assert.False(ctx.MIBE_Buchungen.Any(b => b.Schueler.ASV_id == id + "Biber"));
            }

            // Invoice for March 2036: Adler has 5 Mondays (food) and 4 Wednesdays (care and food).
            Program.Option.Absender = "Schule am See"; Program.Option.Text_oben = "Liebe Eltern"; Program.Option.Text_unten = "Mit Gruß";
            using (var r = new FRM_MIBE_Rechnung_erstellen())
            {
                Dialoge.Feld<DateTimePicker>(r, "dtp_Monat").Value = new DateTime(2036, 3, 15);
                Dialoge.Feld<NumericUpDown>(r, "nud_Preis_Essen").Value = 3.5m;
                Dialoge.Feld<NumericUpDown>(r, "nud_Preis_Betreuung").Value = 2m;
                // Beantworten records the text box of a report preview, and the preview is the
                // last text shown.
                string text = Dialoge.Beantworten(() => Dialoge.Klick(r, "btn_Erstellen_Click")).Last();
                string adler = text.Split('\n').Single(z => z.Contains("Name=Adler Kim"));
                // The month is formatted with the current culture, as the form does.
                Assert.StartsWith("  Absender=Schule am See; Text_oben=Liebe Eltern; Monat=" + new DateTime(2036, 3, 1).ToString("MMMM yyyy"), adler);
                // March 2036 has 5 Mondays (3, 10, 17, 24, 31) and 4 Wednesdays (5, 12, 19, 26): 9
                // food days and 4 care days.
                Assert.Contains("Essenstage=9; Betreuungstage=4; Betrag=", adler);
                // 9 × 3.5 + 4 × 2 = 31.5 + 8 = 39.5, parsed with the current culture.
                Assert.Equal(9 * 3.5m + 4 * 2m, decimal.Parse(Regex.Match(adler, "Betrag=([^;]+); Text_unten=Mit Gruß").Groups[1].Value));
                Assert.DoesNotContain("Biber", text);

                // A month without bookings gives no invoice.
                Dialoge.Feld<DateTimePicker>(r, "dtp_Monat").Value = new DateTime(2036, 6, 15);
                // June has no bookings, so a single message box is shown instead of a preview.
                Assert.Contains("keine Buchungen", Assert.Single(Dialoge.Beantworten(() => Dialoge.Klick(r, "btn_Erstellen_Click"))));
            }
        }

        [Fact]
        public void Buchungen_nach_erneuertem_Kontext_werden_gespeichert()
        {
            Klasse kl = Start.Klasse(null, null, "Adler");
            // gruppe(g) sets the group to g and confirms whatever dialog opens, without checking
            // its type.
            Func<decimal, Func<Form, bool>> gruppe = g => d => { Dialoge.Feld<NumericUpDown>(d, "nud_Gruppe").Value = g; Dialoge.Feld<Button>(d, "btn_OK").PerformClick(); return true; };
            // Each window has loaded its pupils when the context is renewed, as MainForm.recipient_Alert does on another workstation's change.
            using (var f = new Frm_MIBE_Sammelbuchungen())
            {
                f.Show();
                Dialoge.Feld<ComboBox>(f, "cb_Klasse").SelectedItem = kl;
                Dialoge.Feld<ListBox>(f, "lb_Schueler").SetSelected(0, true);
                // Renewed after the pupil is loaded and selected, so the form books a pupil object
                // loaded before the renewal.
                Program.context_erneuern();
                Dialoge.Beantworten(() => Dialoge.Klick(f, "btn_Buchen_Click"), gruppe(4));
            }
            // The class holds only Adler, so Single finds that pupil.
            using (var p = new Frm_MIBE_Buchungen_proSchueler(kl.SchuelerinKlasse.Single()))
            {
                Program.context_erneuern();
                Dialoge.Beantworten(() => Dialoge.Klick(p, "btn_aendern_Click"), gruppe(5));
            }
            Func<int> gespeichert = () => { using (var ctx = new PGSqlContext()) return ctx.MIBE_Buchungen.Single(b => b.Schueler.ASV_id == kl.KlassenID + "Adler").Gruppe; };
            // The change made after the second renewal is the one saved.
            Assert.Equal(5, gespeichert());
            using (var ue = new Frm_MIBE_Buchungsuebersicht())
            {
                ue.Show();
                var dgv = Dialoge.Feld<DataGridView>(ue, "dgv_Buchungen");
                dgv.ClearSelection();
                dgv.Rows.Cast<DataGridViewRow>().Single(r => ((MIBE_Buchung)r.DataBoundItem).Schueler.ASV_id == kl.KlassenID + "Adler").Selected = true;
                Program.context_erneuern();
                Dialoge.Beantworten(() => Dialoge.Klick(ue, "btn_Sammelaenderung_Click"), gruppe(6));
                ue.Close();
            }
            // The collective change made after the third renewal replaced group 5 with 6.
            Assert.Equal(6, gespeichert());
        }
    }
}
