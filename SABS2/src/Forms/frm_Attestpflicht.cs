/*
 * Lists, adds and deletes the attest-duty periods of one student, saving each change at once to
 * the shared context and then reloading the list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    public partial class frm_Attestpflicht : Form
    {
        private Schueler Schueler;

        public frm_Attestpflicht(Schueler _Schueler)
        {
            Schueler = _Schueler;
            InitializeComponent();
            this.Text = "Attestpflicht: " + Schueler.VollerName_mit_Klasse;
            dtp_ab.Value = DateTime.Now.Date;
            anzeigen();
        }

        private void anzeigen()
        {
            // Filters by the student's ASV_id and sorts by start date; assigning a new list to
            // DataSource is what refreshes the list box after each change.
            lb_Attestpflicht.DataSource = Program.ctx.Attestpflichten.Where(a => a.Schueler.ASV_id == Schueler.ASV_id).OrderBy(a => a.ab).ToList();
        }

        /// <summary>
        /// Adds a period from "ab"; without a ticked "bis" the duty stays open.
        /// </summary>
        private void btn_Hinzufuegen_Click(object sender, EventArgs e)
        {
            Attestpflicht a = new Attestpflicht();
            // Links the new row to the context's own student with this ASV_id, not to the object
            // handed to the constructor.
            a.Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == Schueler.ASV_id);
            // Date drops the time of day, so the period starts at midnight.
            a.ab = dtp_ab.Value.Date;
            if (dtp_bis.Checked) a.bis = dtp_bis.Value.Date;
            Program.ctx.Attestpflichten.Add(a);
            Program.ctx.SaveChanges();
            anzeigen();
        }

        private void btn_Loeschen_Click(object sender, EventArgs e)
        {
            Attestpflicht a = lb_Attestpflicht.SelectedItem as Attestpflicht;
            if (a == null) return;
            // Finds the row again by attest_id; Single throws if it no longer exists.
            Program.ctx.Attestpflichten.Remove(Program.ctx.Attestpflichten.Single(x => x.attest_id == a.attest_id));
            Program.ctx.SaveChanges();
            anzeigen();
        }
    }
}
