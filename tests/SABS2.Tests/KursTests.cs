/*
 * Drives Frm_Kurse as a course leader and from the office. The first test checks that a course
 * absence can be booked only for the course's own pupils and reads back through Kursabsenzen. The
 * second books two pupils one after the other, renewing the shared context between them. Each test
 * builds its data with Start.Klasse, adds it to Program.ctx, saves, sets the logged-in user and
 * only then opens the form. Course names take the first four characters of the generated class id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SABS2.Code;
using SABS2.Entities;
using SABS2.Forms;
using Xunit;

namespace SABS2.Tests
{
    /// <summary>The course module (Kurse Oberstufe) through Frm_Kurse.</summary>
    public class KursTests : IClassFixture<TestDb>
    {
        [Fact]
        public void Kursleiter_traegt_eine_Kursabsenz_ein()
        {
            // Keyed by surname. The pupils share one class, so any of them gives the class id. The
            // later lookups expect each ASV id to be that id followed by the surname.
            var schueler = Start.Klasse(null, null, "Adler", "Biber", "Cetin").SchuelerinKlasse.ToDictionary(s => s.Nachname);
            string id = schueler["Adler"].Klasse.KlassenID;
            var lehrer = new Lehrer { ASV_Id = "K" + id, Nachname = "Kurz", Vorname = "Karla", Kuerzel = "KZ", Geburtstag = new DateTime(1980, 1, 1) };
            // Only Adler and Biber join the course, so the later check can show that Cetin is not
            // offered for booking.
            var kurs = new Kurs { Kursbezeichung = "ma" + id.Substring(0, 4), Kursleiter = lehrer, SchuelerinKurs = new List<Schueler> { schueler["Adler"], schueler["Biber"] } };
            // Stunden is a comma list with two-digit lessons, which lets the final check prove
            // that "11,12" is not read as lesson 1.
            var termin = new Kurstermin { Kursbezeichnung = kurs.Kursbezeichung, Datum = new DateTime(2036, 5, 5), Stunden = "11,12" };
            var user = new User { Username = "k" + id, PWHash = pwhash.getpwhash("x"), Lehrer = lehrer };
            Program.ctx.Kurse.Add(kurs);
            Program.ctx.Kurstermine.Add(termin);
            Program.ctx.Users.Add(user);
            Program.ctx.SaveChanges();
            Program.AngemeldeterUser = user;

            // As Program.Main opens it for a teacher who only leads courses.
            using (var f = new Frm_Kurse(user.Lehrer.ASV_Id, true))
            {
                // Show raises the form's Load event before any of its controls are inspected.
                f.Show();
                Assert.False(Dialoge.Feld<ComboBox>(f, "cb_Lehrer").Enabled);
                Assert.Equal("Beenden", Dialoge.Feld<Button>(f, "btn_close").Text);
                // The course is chosen before its date, in the order a user would pick them.
                Dialoge.Feld<ListBox>(f, "lb_Kurse").SelectedItem = kurs;
                Dialoge.Feld<ListBox>(f, "lb_Termine").SelectedItem = termin;
                // Only the pupils of the course are offered: Cetin cannot be booked.
                var lb = Dialoge.Feld<ListBox>(f, "lb_Schueler");
                Assert.Equal(new[] { "Adler", "Biber" }, lb.Items.Cast<Schueler>().Select(s => s.Nachname));
                lb.ClearSelected();
                lb.SetSelected(0, true);
                Dialoge.Klick(f, "btn_Absenz_Click");
                Assert.Equal(new object[] { "Adler Kim" }, Dialoge.Feld<ListBox>(f, "lb_Abwesend").Items.Cast<object>());
                f.Close();
            }

            // The booking was saved through the form, so the context is renewed before the stored
            // absence is queried.
            Program.context_erneuern();
            var liste = Kursabsenzen.Get_Kursabsenzen_Schueler(Program.ctx.Schuelers.Single(s => s.ASV_id == id + "Adler"));
            // Lessons 11 and 12 are read as such, not as lesson 1.
            Assert.Equal(new[] { termin.Datum.ToLongDateString(), kurs.Kursbezeichung, "11,12", "F" }, Assert.Single(liste));
            Assert.Empty(Kursabsenzen.Get_Kursabsenzen_Schueler(Program.ctx.Schuelers.Single(s => s.ASV_id == id + "Biber")));
            var absenz = Program.ctx.Absenzen.Single(a => a.Schueler.ASV_id == id + "Adler");
            // The stored absence writes its lessons with a space after the comma, while the course
            // date keeps "11,12" exactly as entered.
            Assert.Equal("11, 12", absenz.Stundenstring);

            // From the office (no teacher given) the teacher is chosen from those with courses.
            using (var f = new Frm_Kurse(null, false))
            {
                // Without a teacher id the teacher box stays enabled and must list the new
                // teacher, who leads a course.
                var cb = Dialoge.Feld<ComboBox>(f, "cb_Lehrer");
                Assert.True(cb.Enabled);
                Assert.Contains(cb.Items.Cast<Lehrer>(), l => l.ASV_Id == lehrer.ASV_Id);
            }
        }

        [Fact]
        public void Zweite_Kursabsenz_nach_erneuertem_Kontext()
        {
            Klasse kl = Start.Klasse(null, null, "Adler", "Biber");
            // The class leader made by Start.Klasse doubles as course leader, so no extra teacher
            // or user is needed.
            var kurs = new Kurs { Kursbezeichung = "d" + kl.KlassenID.Substring(0, 4), Kursleiter = kl.Klassenleiter, SchuelerinKurs = kl.SchuelerinKlasse.ToList() };
            var termin = new Kurstermin { Kursbezeichnung = kurs.Kursbezeichung, Datum = new DateTime(2036, 5, 6), Stunden = "1" };
            Program.ctx.Kurse.Add(kurs);
            Program.ctx.Kurstermine.Add(termin);
            Program.ctx.SaveChanges();
            Start.Admin();
            using (var f = new Frm_Kurse(kurs.Kursleiter.ASV_Id, false))
            {
                f.Show();
                Dialoge.Feld<ListBox>(f, "lb_Kurse").SelectedItem = kurs;
                Dialoge.Feld<ListBox>(f, "lb_Termine").SelectedItem = termin;
                var lb = Dialoge.Feld<ListBox>(f, "lb_Schueler");
                // Each pass clears the selection and selects only pupil i, so every click books
                // exactly one absence.
                for (int i = 0; i < 2; i++)
                {
                    lb.ClearSelected();
                    lb.SetSelected(i, true);
                    Dialoge.Klick(f, "btn_Absenz_Click");
                    // The save's trigger makes MainForm.recipient_Alert renew the context.
                    Program.context_erneuern();
                }
                // Both pupils must be listed, so the second booking after the renewed context kept
                // the first one.
                Assert.Equal(new object[] { "Adler Kim", "Biber Kim" }, Dialoge.Feld<ListBox>(f, "lb_Abwesend").Items.Cast<object>());
                f.Close();
            }
        }
    }
}
