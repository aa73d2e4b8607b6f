using System;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    /// <summary>
    /// Ergänzt eine Verspätung für einen Schüler an einem wählbaren Tag und speichert sie.
    /// </summary>
    public partial class Frm_neue_Verspaetung : Form
    {
        private Schueler Schueler;

        public Frm_neue_Verspaetung(Schueler _Schueler)
        {
            Schueler = _Schueler;
            InitializeComponent();
            this.Text = "Verspätung ergänzen für " + Schueler.VollerName_mit_Klasse;
        }

        private void btn_speichern_Click(object sender, EventArgs e)
        {
            // Ohne Minuten wird nichts gespeichert, wie bei der Verspätungserfassung der Hauptansicht.
            if (nud_Minuten.Value <= 0) return;
            Verspaetung sp = new Verspaetung();
            sp.Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == Schueler.ASV_id);
            sp.Erfasser_id = Program.AngemeldeterUser.User_id;
            sp.Minuten = (int)nud_Minuten.Value;
            sp.MitGrund = chk_MitGrund.Checked;
            sp.Bemerkung = txt_Bemerkung.Text;
            // Wie in der Hauptansicht wird nur das Datum gespeichert.
            sp.Zeitpunkt = dtp_Datum.Value.Date;
            Program.ctx.Verspaetungen.Add(sp);
            Program.ctx.SaveChanges();
        }
    }
}
