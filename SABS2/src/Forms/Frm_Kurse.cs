/*
 * Lets a user pick a teacher, one of that teacher's courses and a course date, add new course
 * dates, and record selected pupils of the course as absent on a date. The lists cascade: a
 * teacher fills the course list, a course fills the pupil and date lists, and a date fills the
 * list of pupils already recorded absent. Every read and write goes through the shared
 * Program.ctx. After saving, the date handler is run again, so new absences show at once.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    public partial class Frm_Kurse : Form
    {
        /// <param name="LehrerASVId">der Kursleiter; null zeigt alle Lehrer mit Kursen zur Auswahl</param>
        /// <param name="Startfenster">true, wenn das Fenster das Hauptfenster des Programms ist</param>
        public Frm_Kurse(string LehrerASVId, bool Startfenster)
        {
            InitializeComponent();
            if (Startfenster) btn_close.Text = "Beenden";
            cb_Lehrer.Enabled = LehrerASVId == null;
            // With an id, the list holds only that teacher and the box is locked. With null, it
            // lists every teacher leading at least one course, sorted by surname, then first name.
            cb_Lehrer.DataSource = Program.ctx.Lehrers.Where(l => (LehrerASVId == null && l.UnterrichteteKurse.Count > 0) || l.ASV_Id == LehrerASVId)
                .OrderBy(l => l.Nachname).ThenBy(l => l.Vorname).ToList();
        }

        private void cb_Lehrer_SelectedIndexChanged(object sender, EventArgs e)
        {
            Lehrer lehrer = (Lehrer)cb_Lehrer.SelectedItem;
            // Skips the event when nothing is selected, for example when the bound list is empty.
            if (lehrer == null) return;
            lb_Kurse.DataSource = lehrer.UnterrichteteKurse.OrderBy(k => k.Kursbezeichung).ToList();
        }

        private void lb_Kurse_SelectedIndexChanged(object sender, EventArgs e)
        {
            Kurs kurs = (Kurs)lb_Kurse.SelectedItem;
            if (kurs == null) return;
            // Nur die Schüler des Kurses können als abwesend eingetragen werden.
            lb_Schueler.DisplayMember = "VollerName";
            lb_Schueler.DataSource = kurs.SchuelerinKurs.OrderBy(s => s.Nachname).ThenBy(s => s.Vorname).ToList();
            // Binding selects the first pupil, so this clears it and no pupil is marked until the
            // user picks.
            lb_Schueler.ClearSelected();
            Termine_anzeigen(kurs);
        }

        /// <summary>
        /// Kurstermine sind dem Kurs über die Kursbezeichnung zugeordnet.
        /// </summary>
        private void Termine_anzeigen(Kurs kurs)
        {
            // Dates are matched by course name text, not by key, so any course with the same name
            // shares these dates.
            lb_Termine.DataSource = Program.ctx.Kurstermine.Where(t => t.Kursbezeichnung == kurs.Kursbezeichung).OrderBy(t => t.Datum).ToList();
        }

        private void lb_Termine_SelectedIndexChanged(object sender, EventArgs e)
        {
            Kurstermin termin = (Kurstermin)lb_Termine.SelectedItem;
            if (termin == null) return;
            // ToList loads the absences before their Schueler names are read and sorted in memory.
            lb_Abwesend.DataSource = Program.ctx.Absenzen.Where(a => a.Kurstermin.Kurstermin_ID == termin.Kurstermin_ID).ToList()
                .Select(a => a.Schueler.VollerName).OrderBy(n => n).ToList();
        }

        private void btn_Termin_neu_Click(object sender, EventArgs e)
        {
            Kurs kurs = (Kurs)lb_Kurse.SelectedItem;
            if (kurs == null || txt_Stunden.Text.Length == 0) return;
            Kurstermin termin = new Kurstermin { Kursbezeichnung = kurs.Kursbezeichung, Datum = dtp_Datum.Value.Date, Stunden = txt_Stunden.Text };
            Program.ctx.Kurstermine.Add(termin);
            Program.ctx.SaveChanges();
            Termine_anzeigen(kurs);
            // Makes the new date current, which also updates the absence list through its handler.
            lb_Termine.SelectedItem = termin;
        }

        /// <summary>
        /// Trägt die markierten Schüler für den markierten Kurstermin in dessen Stunden als unentschuldigt fehlend ein.
        /// </summary>
        private void btn_Absenz_Click(object sender, EventArgs e)
        {
            Kurstermin termin = (Kurstermin)lb_Termine.SelectedItem;
            if (termin == null) return;
            // The free-text hours are split on commas and spaces; for example, "3, 4 10" gives
            // "3", "4", "10". Contains below compares whole tokens, so "10" sets s10 but not s1.
            string[] st = termin.Stunden.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (Schueler schueler in lb_Schueler.SelectedItems.Cast<Schueler>().ToList())
            {
                // Schüler und Termin neu aus Program.ctx, das seit dem Laden erneuert sein kann.
                Absenz absenz = new Absenz
                {
                    Schueler = Program.ctx.Schuelers.Find(schueler.ASV_id), Kurstermin = Program.ctx.Kurstermine.Find(termin.Kurstermin_ID), Art = Absenzenart.fehlt,
                    datum_krank = termin.Datum.Date, datum_bis = termin.Datum.Date,
                    Bemerkung = termin.Kursbezeichnung, DatumInfo = DateTime.Now, Bearbeitet_durch_id = Program.AngemeldeterUser.User_id,
                    s1 = st.Contains("1"), s2 = st.Contains("2"), s3 = st.Contains("3"), s4 = st.Contains("4"), s5 = st.Contains("5"),
                    s6 = st.Contains("6"), s7 = st.Contains("7"), s8 = st.Contains("8"), s9 = st.Contains("9"),
                    s10 = st.Contains("10"), s11 = st.Contains("11"), s12 = st.Contains("12")
                };
                Program.ctx.Absenzen.Add(absenz);
            }
            // One save stores the entries for all pupils together; the date handler then reloads
            // the absence list.
            Program.ctx.SaveChanges();
            lb_Termine_SelectedIndexChanged(sender, e);
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
