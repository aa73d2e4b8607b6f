/*
 * Books the same MIBE booking for several marked students of one class at once. The constructor
 * fills the class list from Program.ctx, sorted by name, and picking a class fills the
 * multi-select student list sorted by last then first name. The book button asks once for the
 * booking data, copies its dates, group and day kinds into a new booking per student, drops each
 * booking that fails the student's overlap check, saves once and names the students left out.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    public partial class Frm_MIBE_Sammelbuchungen : Form
    {
        public Frm_MIBE_Sammelbuchungen()
        {
            InitializeComponent();
            cb_Klasse.DisplayMember = "Klassenbezeichnung";
            cb_Klasse.DataSource = Program.ctx.Klassen.OrderBy(k => k.Klassenbezeichnung).ToList();
        }

        private void cb_Klasse_SelectedIndexChanged(object sender, EventArgs e)
        {
            Klasse klasse = (Klasse)cb_Klasse.SelectedItem;
            // SelectedItem is null when the class list is empty or nothing is chosen.
            if (klasse == null) return;
            lb_Schueler.DisplayMember = "VollerName";
            lb_Schueler.DataSource = klasse.SchuelerinKlasse.OrderBy(s => s.Nachname).ThenBy(s => s.Vorname).ToList();
            // Nothing stays preselected, so only students marked by hand are booked.
            lb_Schueler.ClearSelected();
        }

        private void btn_Buchen_Click(object sender, EventArgs e)
        {
            List<Schueler> auswahl = lb_Schueler.SelectedItems.Cast<Schueler>().ToList();
            if (auswahl.Count == 0) return;
            // A null result from the data dialog ends the method with no change.
            MIBE_Buchung vorlage = new Frm_MIBE_Buchungsdaten(new MIBE_Buchung()).Bearbeiten();
            if (vorlage == null) return;
            List<string> nicht_gebucht = new List<string>();
            // Die Schüler aus dem gemeinsamen Kontext, der seit dem Laden erneuert sein kann.
            foreach (Schueler schueler in auswahl.Select(a => Program.ctx.Schuelers.Find(a.ASV_id)))
            {
                MIBE_Buchung buchung = new MIBE_Buchung
                {
                    Schueler = schueler, ab = vorlage.ab, bis = vorlage.bis, Gruppe = vorlage.Gruppe,
                    Mo_Art = vorlage.Mo_Art, Di_Art = vorlage.Di_Art, Mi_Art = vorlage.Mi_Art, Do_Art = vorlage.Do_Art,
                    Fr_Art = vorlage.Fr_Art, Sa_Art = vorlage.Sa_Art, So_Art = vorlage.So_Art
                };
                // The booking is added first because the overlap check runs over the student's
                // whole booking collection, the new one included.
                schueler.MIBE_Buchungen_des_Schuelers.Add(buchung);
                // Eine Buchung, die sich mit einer vorhandenen überschneidet, wird nicht eingetragen.
                if (!schueler.MIBE_Buchungen_Ohne_Ueberschneidung())
                {
                    schueler.MIBE_Buchungen_des_Schuelers.Remove(buchung);
                    // Detaching keeps SaveChanges from inserting the removed booking, which the
                    // context may still track as added.
                    Program.ctx.Entry(buchung).State = EntityState.Detached;
                    nicht_gebucht.Add(schueler.VollerName);
                }
            }
            // A single save covers all kept bookings: with three marked students and one overlap,
            // two bookings are stored and one name is shown.
            Program.ctx.SaveChanges();
            if (nicht_gebucht.Count > 0)
            {
                MessageBox.Show("Wegen Überschneidungen nicht gebucht:" + Environment.NewLine + string.Join(Environment.NewLine, nicht_gebucht));
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
