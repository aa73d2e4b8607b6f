using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    /// <summary>
    /// Sickness over time: for each shown class the number of pupils absent per day
    /// (KlassenTagesStatistik.Kranke) over the days Klasse.KlassenTagesStatistik gives, oldest day
    /// left, with a sum row for the school.
    /// </summary>
    public partial class Frm_KlassenTagesstatistik : Form
    {
        public Frm_KlassenTagesstatistik()
        {
            InitializeComponent();
            anzeigen();
        }

        private void anzeigen()
        {
            List<Klasse> klassen = Program.ctx.Klassen.Where(k => k.Ausblenden == false).OrderBy(t => t.Schule.Schulnummer + t.Jahrgangsstufe + t.Klassenbezeichnung).ToList();
            // A class without pupils gives 0 for every day, so it supplies the dates alone.
            List<DateTime> tage = new Klasse().KlassenTagesStatistik.Select(s => s.Datum).OrderBy(d => d).ToList();
            dgv_Statistik.Columns.Clear();
            dgv_Statistik.Columns.Add("col_Klasse", "Klasse");
            foreach (DateTime d in tage)
            {
                dgv_Statistik.Columns.Add("col_" + d.ToString("yyyyMMdd"), d.ToString("ddd dd.MM."));
                dgv_Statistik.Columns[dgv_Statistik.Columns.Count - 1].Width = 55;
            }
            int[] summe = new int[tage.Count];
            foreach (Klasse k in klassen)
            {
                List<object> zeile = new List<object> { k.Klassenbezeichnung };
                var stat = k.KlassenTagesStatistik.OrderBy(s => s.Datum).ToList();
                for (int i = 0; i < stat.Count; i++)
                {
                    int kranke = stat[i].Kranke;
                    summe[i] += kranke;
                    zeile.Add(kranke);
                }
                dgv_Statistik.Rows.Add(zeile.ToArray());
            }
            List<object> summenzeile = new List<object> { "Summe" };
            summenzeile.AddRange(summe.Cast<object>());
            int r = dgv_Statistik.Rows.Add(summenzeile.ToArray());
            dgv_Statistik.Rows[r].DefaultCellStyle.Font = new System.Drawing.Font(dgv_Statistik.Font, System.Drawing.FontStyle.Bold);
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
