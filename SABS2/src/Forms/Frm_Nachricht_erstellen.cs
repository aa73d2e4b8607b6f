using System;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    /// <summary>
    /// Writes a message of the logged-in user to one class (fuerSek = false); it stays open until
    /// someone marks it done in Frm_Nachrichten.
    /// </summary>
    public partial class Frm_Nachricht_erstellen : Form
    {
        private Klasse Klasse;

        public Frm_Nachricht_erstellen(Klasse _Klasse)
        {
            Klasse = _Klasse;
            InitializeComponent();
            this.Text = "Nachricht an die Klasse " + Klasse.Klassenbezeichnung;
        }

        private void btn_speichern_Click(object sender, EventArgs e)
        {
            // Class and sender are taken from the current context, which may have been renewed
            // since they were loaded.
            Nachrichten n = new Nachrichten();
            n.Nachricht = txt_Nachricht.Text;
            n.Zielklasse = Program.ctx.Klassen.Find(Klasse.KlassenID);
            n.fuerSek = false;
            n.Absender = Program.ctx.Users.Find(Program.AngemeldeterUser.User_id);
            n.erledigt = false;
            n.Zeit_Erfasst = DateTime.Now;
            Program.ctx.Nachrichten.Add(n);
            Program.ctx.SaveChanges();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_abbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
