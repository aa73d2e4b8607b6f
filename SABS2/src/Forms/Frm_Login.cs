/*
 * Shows a modal login dialog that checks name and password against the users in the shared context
 * Program.ctx. On a match it stores the user in Program.AngemeldeterUser and closes with OK, which
 * LoginFrm turns into true.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SABS2.Code;
using SABS2.Entities;

namespace SABS2.Forms
{
    public partial class Frm_Login : Form
    {
        public Frm_Login()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Zeigt die Anmeldung; true nach richtigem Benutzernamen und Passwort (dann ist
        /// Program.AngemeldeterUser gesetzt), false bei Abbruch.
        /// </summary>
        public bool LoginFrm()
        {
            return ShowDialog() == DialogResult.OK;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            string name = txt_Benutzer.Text;
            // Only the hash of the entered password goes into the query, so it must match the
            // stored PWHash exactly.
            string hash = pwhash.getpwhash(txt_Passwort.Text);
            User user = Program.ctx.Users.FirstOrDefault(u => u.Username == name && u.PWHash == hash);
            // A failed lookup keeps the dialog open with an error text and an empty password box
            // for another try.
            if (user == null)
            {
                lbl_Fehler.Text = "Benutzername oder Passwort falsch!";
                txt_Passwort.Clear();
                return;
            }
            Program.AngemeldeterUser = user;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
