using System;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    public partial class Frm_Schueler_Bemerkung : Form
    {
        private Schueler Schueler;

        public Frm_Schueler_Bemerkung(Schueler _Schueler)
        {
            Schueler = _Schueler;
            InitializeComponent();
            this.Text = "Bemerkung: " + Schueler.VollerName_mit_Klasse;
            txt_Bemerkung.Text = Schueler.Bemerkung;
        }

        private void btn_Speichern_Click(object sender, EventArgs e)
        {
            // The pupil is read again from the shared context, which MainForm may have renewed;
            // the passed object gets the text as well, so the pupil list shows it at once.
            Schueler sch = Program.ctx.Schuelers.Single(s => s.ASV_id == Schueler.ASV_id);
            sch.Bemerkung = txt_Bemerkung.Text.Trim();
            Schueler.Bemerkung = sch.Bemerkung;
            Program.ctx.SaveChanges();
            this.Close();
        }
    }
}
