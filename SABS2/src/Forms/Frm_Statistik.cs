using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    /// <summary>
    /// Sum of missing days from dtp_von to dtp_bis (both days included): one row per class with
    /// its sum, followed by one row per pupil of that class who missed at least one day.
    /// </summary>
    public partial class Frm_Statistik : Form
    {
        private List<Klasse> Klassen;

        public Frm_Statistik(List<Klasse> _Klassen)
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

        /// <summary>
        /// A missing day is a day with a day absence (GetListTagesabsenzen) that is not flagged
        /// InternAbwesend, as in Schueler.Fehltage().
        /// </summary>
        private static int Fehltage(Schueler s, DateTime von, DateTime bis)
        {
            return s.GetListTagesabsenzen().Count(t => t.Datum.Date >= von.Date && t.Datum.Date <= bis.Date && !t.InternAbwesend);
        }

        private void anzeigen()
        {
            dgv_Statistik.Rows.Clear();
            foreach (Klasse k in Klassen)
            {
                var zeilen = k.SchuelerinKlasse.OrderBy(s => s.VollerName).Select(s => new { s.VollerName, n = Fehltage(s, dtp_von.Value, dtp_bis.Value) }).Where(z => z.n > 0).ToList();
                int i = dgv_Statistik.Rows.Add(k.Klassenbezeichnung, "Summe der Klasse", zeilen.Sum(z => z.n));
                dgv_Statistik.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(dgv_Statistik.Font, System.Drawing.FontStyle.Bold);
                foreach (var z in zeilen)
                {
                    dgv_Statistik.Rows.Add(k.Klassenbezeichnung, z.VollerName, z.n);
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
