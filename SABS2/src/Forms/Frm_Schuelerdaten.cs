using System;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    public partial class Frm_Schuelerdaten : Form
    {
        public Frm_Schuelerdaten(Schueler s)
        {
            InitializeComponent();
            this.Text = "Schülerdaten: " + s.VollerName_mit_Klasse;
            lbl_Daten.Text = "Name: " + s.Nachname + ", " + s.Vorname + Environment.NewLine
                + "Klasse: " + (s.Klasse == null ? string.Empty : s.Klasse.Klassenbezeichnung) + Environment.NewLine
                + "Geburtstag: " + s.Geburtstag.ToShortDateString() + " (" + s.Alter + " Jahre)" + Environment.NewLine
                + (s.Austrittsdatum.HasValue ? "Austritt: " + s.Austrittsdatum.Value.ToShortDateString() + Environment.NewLine : string.Empty)
                + "Attestpflicht: " + (s.hat_Attestpflicht() ? "ja" : "nein") + Environment.NewLine
                + "Bemerkung: " + s.Bemerkung;
            // Addresses and contacts are shown as in the check of missing pupils (frm_Kontrolle).
            dgv_Adressen.DataSource = (from a in s.Adressen orderby a.gilt_fuer select new { für = a.gilt_fuer, PLZ = a.PLZ, Ort = a.Ort, Strasse = a.Strasse }).ToList();
            dgv_Kontakte.DataSource = (from t in s.Kontakte select new { Art = Program.GlobalData.KomTyp[t.Art], für = Program.GlobalData.PersonTyp[t.gilt_fuer ?? "null"], Bemerkung = t.Bemerkung, Wert = t.Inhalt } into k orderby k.für + k.Art select k).ToList();
        }

        private void btn_Schliessen_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
