/*
 * Drives the program's administration dialogs through their own controls and handlers, then checks
 * the effects on the in-memory objects and, through a fresh PGSqlContext, on what reached the
 * database. Each test builds its data with Start helpers, sets named controls fetched by
 * Dialoge.Feld, and fires handlers with Dialoge.Klick or button clicks. Calls that open dialogs
 * run inside Dialoge.Beantworten, whose returned texts the assertions inspect. xUnit shares one
 * TestDb across the class, and each test works on classes under its own names (9c, 6d, 7x, 7y).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;
using SABS2.Forms;
using Xunit;

namespace SABS2.Tests
{
    /// <summary>Options, user administration, class hiding and the pupil dialogs of the context menu.</summary>
    public class AdminFormsTests : IClassFixture<TestDb>
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Start.Admin runs before each one against
        /// the shared database.
        /// </summary>
        public AdminFormsTests() => Start.Admin();

        /// <summary>
        /// Refreshes the main form's class list with Klassenauflistung_erneuern and returns the
        /// KlassenID of each entry bound to bs_klassen; the cast expects that binding source to
        /// hold a List&lt;Klasse&gt; and throws otherwise.
        /// </summary>
        static List<string> Klassenliste(MainForm mf)
        {
            Start.Aufruf(mf, "Klassenauflistung_erneuern");
            return ((List<Klasse>)Dialoge.Feld<BindingSource>(mf, "bs_klassen").DataSource).Select(k => k.KlassenID).ToList();
        }

        /// <summary>
        /// Sets the value column of the one grid row whose first cell shows text; Single throws
        /// when no row, or more than one row, carries that label, so a renamed option fails the
        /// test here.
        /// </summary>
        static void Zeile(DataGridView dgv, string text, string wert)
        {
            dgv.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == text).Cells[1].Value = wert;
        }

        /// <summary>
        /// Matches items by their displayed text (GetItemText), not by the item objects, then
        /// checks or unchecks the match; Single makes a missing or repeated label fail the test.
        /// </summary>
        static void Haken(CheckedListBox clb, string text, bool an)
        {
            clb.SetItemChecked(clb.Items.IndexOf(clb.Items.Cast<object>().Single(i => clb.GetItemText(i) == text)), an);
        }

        [Fact]
        public void Optionen_beim_Start_ohne_Schultag_und_ueber_das_Adminmenue_gespeichert()
        {
            // As at the start, the options row is the one of the current context.
            var o = Program.Option = Program.ctx.Optionen.First();
            // Clearing all seven days and saving puts the database into the no-school-day case
            // before MainForm is built.
            o.Montag = o.Dienstag = o.Mittwoch = o.Donnerstag = o.Freitag = o.Samstag = o.Sonntag = false;
            Program.ctx.SaveChanges();
            MainForm mf = null;
            // Without a school day MainForm says so and opens the options, then saves.
            var texte = Dialoge.Beantworten(() => mf = new MainForm(), f =>
            {
                var tage = Dialoge.Feld<CheckedListBox>(f, "clb_Tage");
                // The first five entries are checked; the stored days asserted below are Monday to
                // Friday, so the list is expected to start with Montag.
                for (int i = 0; i < 5; i++) tage.SetItemChecked(i, true);
                Dialoge.Feld<Button>(f, "btn_OK").PerformClick();
                return true;
            });
            // Exactly one text must have come up, the warning about missing school days; Single
            // fails if the constructor showed none or several.
            Assert.Contains("keine Unterrichstage", texte.Single());
            using (mf)
            {
                Dialoge.Beantworten(() => Dialoge.Klick(mf, "optionenToolStripMenuItem_Click"), f =>
                {
                    // Row 0, column 1 is expected to end up as s1a, asserted as 07:55 below, while
                    // s1e is expected at 08:45.
                    Dialoge.Feld<DataGridView>(f, "dgv_Zeiten").Rows[0].Cells[1].Value = "07:55";
                    Zeile(Dialoge.Feld<DataGridView>(f, "dgv_Werte"), "ESIS: IMAP-Server", "imap.schule.example");
                    Zeile(Dialoge.Feld<DataGridView>(f, "dgv_Werte"), "ESIS: IMAP-Port", "143");
                    Haken(Dialoge.Feld<CheckedListBox>(f, "clb_Schalter"), "ESIS verwenden", true);
                    Dialoge.Feld<Button>(f, "btn_OK").PerformClick();
                    return true;
                });
                // Saving with the ESIS switch on is expected to enable the ESIS menu of the main
                // form that is already open.
                Assert.True(Dialoge.Feld<ToolStripMenuItem>(mf, "eSISToolStripMenuItem").Enabled);
            }
            // A new context reads the stored row from the database rather than the entities
            // Program.ctx already tracks.
            using (var ctx = new PGSqlContext())
            {
                var neu = ctx.Optionen.Single();
                // The order is Montag to Sonntag: the five days checked in the start dialog, with
                // Saturday and Sunday still off.
                Assert.Equal(new[] { true, true, true, true, true, false, false }, new[] { neu.Montag, neu.Dienstag, neu.Mittwoch, neu.Donnerstag, neu.Freitag, neu.Samstag, neu.Sonntag });
                Assert.Equal(new TimeSpan(7, 55, 0), neu.s1a.TimeOfDay);
                Assert.Equal(new TimeSpan(8, 45, 0), neu.s1e.TimeOfDay);
                Assert.Equal("imap.schule.example", neu.ESIS_IMAP_Server);
                // The port typed as the text 143 is expected back as the number 143.
                Assert.Equal(143, neu.ESIS_IMAP_Port);
                Assert.True(neu.ESIS_Enabled);
            }

            // A time that cannot be read keeps the dialog open and the options unchanged.
            using (var f = new Frm_Optionen(Program.Option))
            {
                // Row 1, column 2 gets a text that is no time of day, and Saturday is checked in
                // the same dialog, so the test can see whether anything was taken over.
                Dialoge.Feld<DataGridView>(f, "dgv_Zeiten").Rows[1].Cells[2].Value = "halb zehn";
                Haken(Dialoge.Feld<CheckedListBox>(f, "clb_Tage"), "Samstag", true);
                // btn_OK_Click is called directly; its single text must mention Uhrzeiten, and the
                // dialog must not be closing with OK.
                Assert.Contains("Uhrzeiten", Dialoge.Beantworten(() => Dialoge.Klick(f, "btn_OK_Click")).Single());
                Assert.NotEqual(DialogResult.OK, f.DialogResult);
                // Program.Option is the object the form was opened with; Saturday still false
                // means the check box was not written into it when the times failed.
                Assert.False(Program.Option.Samstag);
            }
        }

        [Fact]
        public void Neuer_Benutzer_mit_Klassenzugriff_kann_sich_anmelden()
        {
            // The class ID from Start.Klasse is built into the teacher's ASV_Id and into the user
            // name, tying both to this test's class.
            var kl = Start.Klasse("9c", null, "9cmann");
            var lehrer = new Lehrer { ASV_Id = "R" + kl.KlassenID, Nachname = "Roth", Vorname = "Ute", Kuerzel = "RO" };
            Program.ctx.Lehrers.Add(lehrer);
            Program.ctx.SaveChanges();
            string name = "u" + kl.KlassenID;
            using (var f = new Frm_Userverwaltung())
            {
                // A new record is started and the password is filled in first, so the only thing
                // missing for the first save is the name.
                Dialoge.Klick(f, "btn_Neu_Click");
                Dialoge.Feld<TextBox>(f, "txt_Passwort").Text = "Start_1";
                // An empty name is refused and nothing is stored.
                int vorher = Program.ctx.Users.Count();
                // The exact refusal text is expected, and the user count before and after shows
                // that no row was added.
                Assert.Equal(new[] { "Bitte geben Sie einen Benutzernamen ein!" }, Dialoge.Beantworten(() => Dialoge.Klick(f, "btn_Speichern_Click")));
                Assert.Equal(vorher, Program.ctx.Users.Count());

                Dialoge.Feld<TextBox>(f, "txt_Username").Text = name;
                // OfType keeps only the Lehrer items of the combo box; the entry at index 0 is the
                // one used further down to leave a user without a teacher.
                Dialoge.Feld<ComboBox>(f, "cb_Lehrer").SelectedItem = Dialoge.Feld<ComboBox>(f, "cb_Lehrer").Items.OfType<Lehrer>().Single(l => l.ASV_Id == lehrer.ASV_Id);
                Haken(Dialoge.Feld<CheckedListBox>(f, "clb_Klassen"), "9c", true);
                // An empty list means the save raised no dialog at all.
                Assert.Empty(Dialoge.Beantworten(() => Dialoge.Klick(f, "btn_Speichern_Click")));

                // The name is taken now.
                Dialoge.Klick(f, "btn_Neu_Click");
                // A second new record under the same name must be refused because that name
                // already exists.
                Dialoge.Feld<TextBox>(f, "txt_Username").Text = name;
                Dialoge.Feld<TextBox>(f, "txt_Passwort").Text = "x";
                Assert.Contains("gibt es schon", Dialoge.Beantworten(() => Dialoge.Klick(f, "btn_Speichern_Click")).Single());
            }
            var user = Program.ctx.Users.Single(u => u.Username == name);
            // Get_KLassenzugriff must return exactly the one class checked in the dialog.
            Assert.Equal(new[] { kl.KlassenID }, Program.ctx.Get_KLassenzugriff(user).Select(k => k.KlassenID));

            // The program's login finds the user by the password hash.
            Program.AngemeldeterUser = null;
            // ok stays false unless LoginFrm returned true, so a login that never ran fails the
            // assertion.
            bool ok = false;
            Dialoge.Beantworten(() => ok = new Frm_Login().LoginFrm(), f =>
            {
                Dialoge.Feld<TextBox>(f, "txt_Benutzer").Text = name;
                Dialoge.Feld<TextBox>(f, "txt_Passwort").Text = "Start_1";
                Dialoge.Feld<Button>(f, "btn_OK").PerformClick();
                return true;
            });
            Assert.True(ok);
            Assert.Equal(name, Program.AngemeldeterUser.Username);
            // A new account is expected to be forced to change its password and to hold neither
            // the Sek nor the Admin role.
            Assert.True(Program.AngemeldeterUser.PWmustChange);
            Assert.False(Program.AngemeldeterUser.IsSek || Program.AngemeldeterUser.IsAdmin);
            Assert.Equal(lehrer.ASV_Id, Program.AngemeldeterUser.Lehrer.ASV_Id);

            // Taking the class away and unlinking the teacher; then deleting the user.
            using (var f = new Frm_Userverwaltung())
            {
                // The user is selected by name, then the class box and teacher combo are changed
                // for that selection before saving.
                Dialoge.Feld<ListBox>(f, "lb_User").SelectedItem = Dialoge.Feld<ListBox>(f, "lb_User").Items.Cast<User>().Single(u => u.Username == name);
                Haken(Dialoge.Feld<CheckedListBox>(f, "clb_Klassen"), "9c", false);
                // Index 0 of cb_Lehrer is expected to mean no teacher; the stored user has no
                // Lehrer afterwards.
                Dialoge.Feld<ComboBox>(f, "cb_Lehrer").SelectedIndex = 0;
                Assert.Empty(Dialoge.Beantworten(() => Dialoge.Klick(f, "btn_Speichern_Click")));
                using (var ctx = new PGSqlContext())
                {
                    // Unchecking the only class must remove every Zugriffsrecht row of this user
                    // from the database.
                    Assert.False(ctx.Zugriffsrecht.Any(z => z.User.Username == name));
                    Assert.Null(ctx.Users.Single(u => u.Username == name).Lehrer);
                }
                // Deleting (behind the yes/no question): not oneself.
                Assert.Equal("Sie können sich nicht selbst löschen!", Start.Aufruf(f, "loeschen"));
                // With admin as the logged-in user, the same call returns null and the row is
                // deleted, as the fresh context below checks.
                Program.AngemeldeterUser = Program.ctx.Users.Single(u => u.Username == "admin");
                Assert.Null(Start.Aufruf(f, "loeschen"));
            }
            using (var ctx = new PGSqlContext()) Assert.False(ctx.Users.Any(u => u.Username == name));
        }

        [Fact]
        public void Attestpflicht_und_Bemerkung_des_Schuelers()
        {
            // The 6d class holds exactly one pupil; Single throws otherwise.
            var s = Start.Klasse("6d", null, "6dmann").SchuelerinKlasse.Single();
            using (var f = new frm_Attestpflicht(s))
            {
                // An ended duty runs from ten days ago to yesterday; bis.Checked marks that an end
                // date is given.
                Dialoge.Feld<DateTimePicker>(f, "dtp_ab").Value = DateTime.Today.AddDays(-10);
                var bis = Dialoge.Feld<DateTimePicker>(f, "dtp_bis");
                bis.Value = DateTime.Today.AddDays(-1);
                bis.Checked = true;
                Dialoge.Klick(f, "btn_Hinzufuegen_Click");
                // Ended yesterday: no duty today.
                Assert.False(s.hat_Attestpflicht());
                // Yesterday lies inside the period, so a check with that explicit date finds the
                // duty.
                Assert.True(s.hat_Attestpflicht(DateTime.Today.AddDays(-1)));
                Dialoge.Feld<DateTimePicker>(f, "dtp_ab").Value = DateTime.Today;
                // With bis unchecked, the second entry has no end; it starts today, so the duty
                // holds today and, in the database, a year ahead.
                bis.Checked = false;
                Dialoge.Klick(f, "btn_Hinzufuegen_Click");
                Assert.True(s.hat_Attestpflicht());
                using (var ctx = new PGSqlContext()) Assert.True(ctx.Schuelers.Single(x => x.ASV_id == s.ASV_id).hat_Attestpflicht(DateTime.Today.AddYears(1)));

                var lb = Dialoge.Feld<ListBox>(f, "lb_Attestpflicht");
                // The open-ended entry is the one with bis null; deleting it leaves only the ended
                // entry in the list, so there is no duty today.
                lb.SelectedItem = lb.Items.Cast<Attestpflicht>().Single(a => a.bis == null);
                Dialoge.Klick(f, "btn_Loeschen_Click");
                Assert.False(s.hat_Attestpflicht());
                Assert.Single(lb.Items);
            }
            using (var f = new Frm_Schueler_Bemerkung(s))
            {
                // Leading and trailing blanks are typed so that the stored value shows the remark
                // gets trimmed.
                Dialoge.Feld<TextBox>(f, "txt_Bemerkung").Text = " Asthma ";
                Dialoge.Klick(f, "btn_Speichern_Click");
            }
            using (var ctx = new PGSqlContext()) Assert.Equal("Asthma", ctx.Schuelers.Single(x => x.ASV_id == s.ASV_id).Bemerkung);
        }

        [Fact]
        public void Ausgeblendete_Klasse_verschwindet_aus_der_Klassenliste_und_der_Suche()
        {
            // Two classes are created: 7x is hidden, and 7y stays shown as the control.
            var a = Start.Klasse("7x", null, "7xmann");
            var b = Start.Klasse("7y", null, "7ymann");
            // Setting Montag keeps MainForm off the no-school-day path that the options test
            // drives it into at start.
            Program.Option.Montag = true;
            using (var mf = new MainForm())
            {
                // 7x must be in the list before hiding, so its absence later comes from the
                // dialog.
                Assert.Contains(a.KlassenID, Klassenliste(mf));
                using (var f = new Frm_Klassen_ein_ausblenden())
                {
                    // Unchecking 7x and saving hides it; Klassenliste refreshes the main form's
                    // list afterwards.
                    Haken(Dialoge.Feld<CheckedListBox>(f, "clb_Klassen"), "7x", false);
                    Dialoge.Klick(f, "btn_Speichern_Click");
                }
                var liste = Klassenliste(mf);
                Assert.DoesNotContain(a.KlassenID, liste);
                Assert.Contains(b.KlassenID, liste);
            }
            // The search only offers pupils of shown classes.
            int treffer = -1;
            Schueler gefunden = null;
            Dialoge.Beantworten(() => gefunden = new Frm_Schueler_Suchen().Sch_Suchen(), f =>
            {
                var lb = Dialoge.Feld<ListBox>(f, "lb_Treffer");
                // Searching the hidden class's pupil by name must give no hits; the search for 7ym
                // must then find the 7y pupil, the first hit being taken with OK.
                Dialoge.Feld<TextBox>(f, "txt_Suche").Text = "7XMANN";
                treffer = lb.Items.Count;
                Dialoge.Feld<TextBox>(f, "txt_Suche").Text = "7ym";
                lb.SelectedIndex = 0;
                Dialoge.Feld<Button>(f, "btn_OK").PerformClick();
                return true;
            });
            Assert.Equal(0, treffer);
            // The pupil returned by the search belongs to the shown class 7y.
            Assert.Equal(b.KlassenID, gefunden.Klasse.KlassenID);
        }
    }
}
