/*
 * Tests the login dialog and the password change form against the test database; each test creates
 * a user with a random name so that repeat runs don't clash. Frm_Login is shown modally inside
 * Dialoge.Beantworten, whose answer callback fills and submits it while it is open. frm_pwaendern
 * is driven directly through its click handler. Both tests read or set the static
 * Program.AngemeldeterUser.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SABS2.Code;
using SABS2.Entities;
using SABS2.Forms;
using Xunit;

namespace SABS2.Tests
{
    /// <summary>Frm_Login and frm_pwaendern.</summary>
    public class LoginTests : IClassFixture<TestDb>
    {
        /// <summary>
        /// PerformClick runs the button's own Click wiring rather than calling a handler by name.
        /// </summary>
        static void Anmelden(Form f, string name, string pw)
        {
            Dialoge.Feld<TextBox>(f, "txt_Benutzer").Text = name;
            Dialoge.Feld<TextBox>(f, "txt_Passwort").Text = pw;
            Dialoge.Feld<Button>(f, "btn_OK").PerformClick();
        }

        [Fact]
        public void Login_verweigert_falsches_Passwort_und_setzt_den_Benutzer()
        {
            string name = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The hash is made with pwhash.getpwhash, the same function the login compares
            // against.
            Program.ctx.Users.Add(new User { Username = name, PWHash = pwhash.getpwhash("Richtig1"), PWmustChange = true });
            Program.ctx.SaveChanges();
            // Cleared so that the check that a wrong password leaves no user set does not depend
            // on earlier tests.
            Program.AngemeldeterUser = null;

            string fehler = null;
            bool ok = false;
            // As Program.Main: a wrong password leaves the dialog open, the right one closes it.
            Dialoge.Beantworten(() => ok = new Frm_Login().LoginFrm(), f =>
            {
                Anmelden(f, name, "falsch");
                fehler = Dialoge.Feld<Label>(f, "lbl_Fehler").Text;
                // A wrong password shows the error and keeps the dialog open.
                Assert.True(f.Visible);
                Assert.Null(Program.AngemeldeterUser);
                Anmelden(f, name, "Richtig1");
                // Returning true keeps Beantworten from closing the form; the right password has
                // already closed it.
                return true;
            });
            Assert.Equal("Benutzername oder Passwort falsch!", fehler);
            Assert.True(ok);
            Assert.Equal(name, Program.AngemeldeterUser.Username);

            // Closing the dialog is a cancel.
            Dialoge.Beantworten(() => ok = new Frm_Login().LoginFrm());
            // Without a callback Beantworten closes the dialog, and LoginFrm returns false.
            Assert.False(ok);
        }

        [Fact]
        public void Passwort_aendern_loescht_PWmustChange()
        {
            string name = "p" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var user = new User { Username = name, PWHash = pwhash.getpwhash("geheim"), PWmustChange = true };
            Program.ctx.Users.Add(user);
            Program.ctx.SaveChanges();
            Program.AngemeldeterUser = user;

            using (var f = new frm_pwaendern())
            {
                // The first attempt fails on the old password, the second on the repeat, and the
                // third with both correct sets DialogResult.OK.
                Dialoge.Feld<TextBox>(f, "txt_alt").Text = "falsch";
                Dialoge.Feld<TextBox>(f, "txt_neu").Text = Dialoge.Feld<TextBox>(f, "txt_wiederholung").Text = "Neu_2024";
                Dialoge.Klick(f, "btn_OK_Click");
                Assert.Equal("Das alte Passwort ist falsch!", Dialoge.Feld<Label>(f, "lbl_Fehler").Text);
                Dialoge.Feld<TextBox>(f, "txt_alt").Text = "geheim";
                Dialoge.Feld<TextBox>(f, "txt_wiederholung").Text = "anders";
                Dialoge.Klick(f, "btn_OK_Click");
                Assert.Equal("Die neuen Passwörter stimmen nicht überein!", Dialoge.Feld<Label>(f, "lbl_Fehler").Text);
                Dialoge.Feld<TextBox>(f, "txt_wiederholung").Text = "Neu_2024";
                Dialoge.Klick(f, "btn_OK_Click");
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
            // A new context reads from the database, so the change must have been saved.
            using (var ctx = new PGSqlContext())
            {
                var neu = ctx.Users.Single(u => u.Username == name);
                Assert.False(neu.PWmustChange);
                // The test relies on getpwhash giving the same hash for the same input.
                Assert.Equal(pwhash.getpwhash("Neu_2024"), neu.PWHash);
            }
        }
    }
}
