/*
 * Lets the signed-in user change their password. The hash of the old entry is checked against
 * Program.AngemeldeterUser first, and then the two new entries are compared. Only when both checks
 * pass is the new hash set on the context's user row and on the signed-in object; the change is
 * then saved and the dialog closes with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SABS2.Code;
using SABS2.Entities;

namespace SABS2.Forms
{
    public partial class frm_pwaendern : Form
    {
        public frm_pwaendern()
        {
            InitializeComponent();
            this.Text = string.Format("Passwort ändern ({0})", Program.AngemeldeterUser.Username);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (pwhash.getpwhash(txt_alt.Text) != Program.AngemeldeterUser.PWHash)
            {
                lbl_Fehler.Text = "Das alte Passwort ist falsch!";
                // Each failed check leaves the dialog open with its message in lbl_Fehler, and
                // nothing is saved.
                return;
            }
            // Two empty boxes would match each other, so an empty new password is refused here
            // first.
            if (txt_neu.Text.Length == 0 || txt_neu.Text != txt_wiederholung.Text)
            {
                lbl_Fehler.Text = "Die neuen Passwörter stimmen nicht überein!";
                return;
            }
            // Der Benutzer wird aus dem aktuellen Kontext geholt, der seit der Anmeldung erneuert
            // sein kann; der angemeldete Benutzer erhält dieselben Werte.
            User user = Program.ctx.Users.Single(u => u.User_id == Program.AngemeldeterUser.User_id);
            user.PWHash = Program.AngemeldeterUser.PWHash = pwhash.getpwhash(txt_neu.Text);
            user.PWmustChange = Program.AngemeldeterUser.PWmustChange = false;
            Program.ctx.SaveChanges();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
