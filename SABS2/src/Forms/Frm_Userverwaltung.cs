using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SABS2.Code;
using SABS2.Entities;

namespace SABS2.Forms
{
    public partial class Frm_Userverwaltung : Form
    {
        /// <summary>
        /// The user shown on the right; null while a new user is being entered.
        /// </summary>
        private User aktuellerUser = null;
        private const string KeinLehrer = "(kein Lehrer)";

        public Frm_Userverwaltung()
        {
            InitializeComponent();
            cb_Lehrer.Items.Add(KeinLehrer);
            cb_Lehrer.Items.AddRange(Program.ctx.Lehrers.OrderBy(l => l.Nachname).ThenBy(l => l.Vorname).ToArray());
            foreach (Klasse k in Program.ctx.Klassen.OrderBy(k => k.Jahrgangsstufe).ThenBy(k => k.Klassenbezeichnung)) clb_Klassen.Items.Add(k);
            userliste_anzeigen(0);
        }

        private void userliste_anzeigen(int auswahl)
        {
            List<User> liste = Program.ctx.Users.OrderBy(u => u.Username).ToList();
            lb_User.DataSource = liste;
            if (auswahl != 0) lb_User.SelectedItem = liste.FirstOrDefault(u => u.User_id == auswahl);
            user_anzeigen(lb_User.SelectedItem as User);
        }

        private void user_anzeigen(User user)
        {
            aktuellerUser = user;
            txt_Username.Text = user == null ? string.Empty : user.Username;
            txt_Passwort.Text = string.Empty;
            chk_Sek.Checked = user != null && user.IsSek;
            chk_Admin.Checked = user != null && user.IsAdmin;
            // A new user has to choose an own password at the first login.
            chk_PWmustChange.Checked = user == null || user.PWmustChange;
            cb_Lehrer.SelectedItem = (object)cb_Lehrer.Items.OfType<Lehrer>().FirstOrDefault(l => user != null && user.Lehrer != null && l.ASV_Id == user.Lehrer.ASV_Id) ?? KeinLehrer;
            List<string> zugriff = user == null ? new List<string>() : Program.ctx.Get_KLassenzugriff(user).Select(k => k.KlassenID).ToList();
            for (int i = 0; i < clb_Klassen.Items.Count; i++) clb_Klassen.SetItemChecked(i, zugriff.Contains(((Klasse)clb_Klassen.Items[i]).KlassenID));
        }

        private void lb_User_SelectedIndexChanged(object sender, EventArgs e)
        {
            user_anzeigen(lb_User.SelectedItem as User);
        }

        private void btn_Neu_Click(object sender, EventArgs e)
        {
            lb_User.ClearSelected();
            user_anzeigen(null);
            txt_Username.Focus();
        }

        /// <summary>
        /// Stores the entries for the shown user, or creates a new one. Returns the reason when
        /// the entries are refused, otherwise null. An empty password field keeps the old password.
        /// Users, teachers and classes are read again from the shared context by their ids, as
        /// MainForm may have renewed it while the dialog was open.
        /// </summary>
        private string speichern()
        {
            string name = txt_Username.Text.Trim();
            int id = aktuellerUser == null ? 0 : aktuellerUser.User_id;
            if (name == string.Empty) return "Bitte geben Sie einen Benutzernamen ein!";
            // The login looks users up by name, so a name may only be given once.
            if (Program.ctx.Users.Any(u => u.Username == name && u.User_id != id)) return "Den Benutzernamen \"" + name + "\" gibt es schon!";
            if (id == 0 && txt_Passwort.Text == string.Empty) return "Bitte geben Sie für den neuen Benutzer ein Passwort ein!";

            User user = id == 0 ? Program.ctx.Users.Add(new User()) : Program.ctx.Users.Single(u => u.User_id == id);
            user.Username = name;
            if (txt_Passwort.Text != string.Empty) user.PWHash = pwhash.getpwhash(txt_Passwort.Text);
            user.IsSek = chk_Sek.Checked;
            user.IsAdmin = chk_Admin.Checked;
            user.PWmustChange = chk_PWmustChange.Checked;
            // Reading the old teacher first loads the link, so that removing it is noticed.
            string lehrer = cb_Lehrer.SelectedItem is Lehrer ? ((Lehrer)cb_Lehrer.SelectedItem).ASV_Id : null;
            if ((user.Lehrer == null ? null : user.Lehrer.ASV_Id) != lehrer) user.Lehrer = lehrer == null ? null : Program.ctx.Lehrers.Single(l => l.ASV_Id == lehrer);
            Program.ctx.SaveChanges();

            // Class access rights need the saved user; only the changed ones are written.
            List<string> vorher = Program.ctx.Get_KLassenzugriff(user).Select(k => k.KlassenID).ToList();
            for (int i = 0; i < clb_Klassen.Items.Count; i++)
            {
                Klasse k = (Klasse)clb_Klassen.Items[i];
                if (clb_Klassen.GetItemChecked(i) && !vorher.Contains(k.KlassenID)) Program.ctx.Add_Klassenzugriff(user, k);
                if (!clb_Klassen.GetItemChecked(i) && vorher.Contains(k.KlassenID)) Program.ctx.Remove_Klassenzugriff(user, k);
            }
            userliste_anzeigen(user.User_id);
            return null;
        }

        private void btn_Speichern_Click(object sender, EventArgs e)
        {
            string fehler = speichern();
            if (fehler != null) MessageBox.Show(fehler);
        }

        /// <summary>
        /// Deletes the shown user with his class access rights and the messages he wrote, as the
        /// ASV import does for teachers who left. The logged-in user cannot delete himself.
        /// </summary>
        private string loeschen()
        {
            if (aktuellerUser == null) return "Bitte wählen Sie einen Benutzer aus!";
            if (Program.AngemeldeterUser != null && aktuellerUser.User_id == Program.AngemeldeterUser.User_id) return "Sie können sich nicht selbst löschen!";
            int id = aktuellerUser.User_id;
            Program.ctx.Zugriffsrecht.RemoveRange(Program.ctx.Zugriffsrecht.Where(z => z.User.User_id == id).ToList());
            Program.ctx.Nachrichten.RemoveRange(Program.ctx.Nachrichten.Where(n => n.Absender.User_id == id).ToList());
            Program.ctx.Users.Remove(Program.ctx.Users.Single(u => u.User_id == id));
            Program.ctx.SaveChanges();
            userliste_anzeigen(0);
            return null;
        }

        private void btn_Loeschen_Click(object sender, EventArgs e)
        {
            if (aktuellerUser == null || MessageBox.Show("Soll der Benutzer " + aktuellerUser.Username + " wirklich gelöscht werden?", "Benutzer löschen", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            string fehler = loeschen();
            if (fehler != null) MessageBox.Show(fehler);
        }

        private void btn_Schliessen_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
