using System;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    public partial class Frm_Schueler_Suchen : Form
    {
        private Schueler Ergebnis = null;

        public Frm_Schueler_Suchen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the search and returns the chosen pupil, or null when nothing was chosen.
        /// </summary>
        public Schueler Sch_Suchen()
        {
            this.ShowDialog();
            return Ergebnis;
        }

        /// <summary>
        /// Lists pupils whose surname or first name contains the text, from two letters on. Only
        /// pupils of classes shown in the main window are found, as only they can be selected
        /// there.
        /// </summary>
        private void txt_Suche_TextChanged(object sender, EventArgs e)
        {
            string t = txt_Suche.Text.Trim().ToLower();
            // DataSource = null clears DisplayMember, so it is set again each time.
            lb_Treffer.DisplayMember = "VollerName_mit_Klasse";
            lb_Treffer.DataSource = t.Length < 2 ? null : Program.ctx.Schuelers.Where(s => s.Klasse != null && !s.Klasse.Ausblenden && (s.Nachname.ToLower().Contains(t) || s.Vorname.ToLower().Contains(t))).OrderBy(s => s.Nachname).ThenBy(s => s.Vorname).ToList();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            Ergebnis = lb_Treffer.SelectedItem as Schueler;
            if (Ergebnis != null) this.Close();
        }
    }
}
