using System;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    /// <summary>
    /// Ergänzt einen Sanzimmer-Aufenthalt eines Schülers oder bearbeitet einen vorhandenen
    /// (Zeiten und Ergebnis).
    /// </summary>
    public partial class Frm_Sanzimmer_Eintrag : Form
    {
        private Sanzimmer San;
        private Schueler Schueler;

        /// <summary>
        /// Bearbeiten: San muss aus Program.ctx stammen, damit SaveChanges die Änderung schreibt.
        /// </summary>
        public Frm_Sanzimmer_Eintrag(Sanzimmer _San) : this(_San.Schueler)
        {
            San = _San;
            dtp_ab.Value = San.ab;
            // Ein noch offener Aufenthalt hat kein bis (DateTime.MinValue), das der Picker nicht annimmt.
            dtp_bis.Value = San.bis < San.ab ? San.ab : San.bis;
            cmb_Resultat.SelectedItem = San.Resultat;
        }

        public Frm_Sanzimmer_Eintrag(Schueler _Schueler)
        {
            Schueler = _Schueler;
            InitializeComponent();
            cmb_Resultat.Items.AddRange(Enum.GetValues(typeof(SanResultat)).Cast<object>().ToArray());
            cmb_Resultat.SelectedIndex = 0;
            dtp_ab.Value = DateTime.Now;
            dtp_bis.Value = DateTime.Now;
            this.Text = "Sanzimmer: " + Schueler.VollerName;
        }

        /// <summary>
        /// true, wenn gespeichert wurde. Wie in der Hauptansicht nur an Schultagen.
        /// </summary>
        public bool Anzeigen()
        {
            if (ShowDialog() != DialogResult.OK) return false;
            if (!Program.istSchultag(dtp_ab.Value)) return false;
            if (San == null)
            {
                San = new Sanzimmer();
                San.Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == Schueler.ASV_id);
                San.Erfasser_id = Program.AngemeldeterUser.User_id;
                Program.ctx.Sanzimmer.Add(San);
            }
            San.ab = dtp_ab.Value;
            San.bis = dtp_bis.Value;
            San.Resultat = (SanResultat)cmb_Resultat.SelectedItem;
            Program.ctx.SaveChanges();
            return true;
        }
    }
}
