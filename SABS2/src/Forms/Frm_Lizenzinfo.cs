/*
 * Shows read-only which licence files sit in the program folder and what each one grants.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SABS2.Code.Lizenzen;

namespace SABS2.Forms
{
    public partial class Frm_Lizenzinfo : Form
    {
        /// <summary>
        /// Lists the licence files (*.mgs) in the program folder with what they grant. Nothing is
        /// written.
        /// </summary>
        public Frm_Lizenzinfo()
        {
            InitializeComponent();
            lbl_Pfad.Text = "Lizenzdateien im Programmordner " + Program.GlobalData.Progpfad + ":";
            List<string> dateien = lizenzdaten.GetLizenzfiles(Program.GlobalData.Progpfad);
            List<lizenz_Rohansicht> lizenzen = lizenzdaten.GetListLizenzen(dateien);
            // Rows are paired with file names by position, which assumes one licence per file in
            // the same order. A full version shows "unbegrenzt", otherwise the expiry date is read
            // from Ablaufdatum.Value.
            dgv_Lizenzen.DataSource = lizenzen.Select((l, i) => new { Datei = Path.GetFileName(dateien[i]), Produkt = l.Proddukttext, Schule = l.Schulname, gültig_bis = l.Vollversion ? "unbegrenzt" : l.Ablaufdatum.Value.ToShortDateString() }).ToList();
        }

        private void btn_Schliessen_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
