using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    /// <summary>
    /// Lateness from dtp_von to dtp_bis (both days included): per class a row with the number of
    /// late arrivals, their minutes and how many were without reason (MitGrund false), followed
    /// by the pupils of that class who were late.
    /// </summary>
    public partial class Frm_Statistik_Verspaetungen : Form
    {
        private List<Klasse> Klassen;

        public Frm_Statistik_Verspaetungen(List<Klasse> _Klassen)
        {
            Klassen = _Klassen;
            InitializeComponent();
            // Default period: the current school year, which starts on 15 August as in
            // Program.AltesSchuljahrpruefen.
            DateTime heute = DateTime.Now.Date;
            dtp_von.Value = new DateTime(heute.Month >= 8 ? heute.Year : heute.Year - 1, 8, 15);
            dtp_bis.Value = heute;
            dtp_von.ValueChanged += dtp_ValueChanged;
            dtp_bis.ValueChanged += dtp_ValueChanged;
            anzeigen();
        }

        private void anzeigen()
        {
            dgv_Statistik.Rows.Clear();
            DateTime von = dtp_von.Value.Date;
            DateTime bis = dtp_bis.Value.Date.AddDays(1);
            var spaet = Program.ctx.Verspaetungen.Where(v => v.Zeitpunkt >= von && v.Zeitpunkt < bis).ToList();
            foreach (Klasse k in Klassen)
            {
                var liste = spaet.Where(v => v.Schueler.Klasse != null && v.Schueler.Klasse.KlassenID == k.KlassenID).ToList();
                int i = dgv_Statistik.Rows.Add(k.Klassenbezeichnung, "Summe der Klasse", liste.Count, liste.Sum(v => v.Minuten), liste.Count(v => !v.MitGrund));
                dgv_Statistik.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(dgv_Statistik.Font, System.Drawing.FontStyle.Bold);
                foreach (var g in liste.GroupBy(v => v.Schueler).OrderBy(g => g.Key.VollerName))
                {
                    dgv_Statistik.Rows.Add(k.Klassenbezeichnung, g.Key.VollerName, g.Count(), g.Sum(v => v.Minuten), g.Count(v => !v.MitGrund));
                }
            }
        }

        private void dtp_ValueChanged(object sender, EventArgs e)
        {
            anzeigen();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
