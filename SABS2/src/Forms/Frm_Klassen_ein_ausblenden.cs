using System;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    public partial class Frm_Klassen_ein_ausblenden : Form
    {
        public Frm_Klassen_ein_ausblenden()
        {
            InitializeComponent();
            // A ticked class is shown in the office view; Ausblenden is the opposite.
            foreach (Klasse k in Program.ctx.Klassen.OrderBy(k => k.Jahrgangsstufe).ThenBy(k => k.Klassenbezeichnung)) clb_Klassen.Items.Add(k, !k.Ausblenden);
        }

        /// <summary>
        /// Saving changes the Klasses table; its trigger makes MainForm reload the class list.
        /// </summary>
        private void btn_Speichern_Click(object sender, EventArgs e)
        {
            // The classes are read again from the shared context, which MainForm may have renewed.
            var klassen = Program.ctx.Klassen.ToList();
            for (int i = 0; i < clb_Klassen.Items.Count; i++)
            {
                string id = ((Klasse)clb_Klassen.Items[i]).KlassenID;
                klassen.Single(k => k.KlassenID == id).Ausblenden = !clb_Klassen.GetItemChecked(i);
            }
            Program.ctx.SaveChanges();
            this.Close();
        }
    }
}
