/*
 * Builds one MIBE_Rechnung per student whose bookings overlap the month chosen in the picker, then
 * hands the list to frm_Berichte for printing. The click handler reads the month and both prices
 * from the controls. Rechnungen_berechnen walks each day of the month and counts Essen and
 * Betreuung days from the Buchungsart of that weekday.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    public partial class FRM_MIBE_Rechnung_erstellen : Form
    {
        public FRM_MIBE_Rechnung_erstellen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Eine Rechnung je Schüler mit Buchungen im Monat: gezählt werden die gebuchten Tage mit
        /// Essen bzw. Betreuung (Betreuung_und_Essen zählt für beides).
        /// </summary>
        private List<MIBE_Rechnung> Rechnungen_berechnen(DateTime monat, decimal preis_Essen, decimal preis_Betreuung)
        {
            DateTime erster = new DateTime(monat.Year, monat.Month, 1);
            // The last day of the month; for February in a leap year this gives the 29th.
            DateTime letzter = erster.AddMonths(1).AddDays(-1);
            List<MIBE_Rechnung> liste = new List<MIBE_Rechnung>();
            // A booking is included if it overlaps the month at all, even if it only touches the
            // first or the last day.
            foreach (Schueler schueler in Program.ctx.Schuelers.Where(s => s.MIBE_Buchungen_des_Schuelers.Any(b => b.ab <= letzter && b.bis >= erster)).ToList())
            {
                int essen = 0, betreuung = 0;
                for (DateTime tag = erster; tag <= letzter; tag = tag.AddDays(1))
                {
                    // If bookings overlap, the first one that covers the day and is booked for it
                    // decides the day.
                    MIBE_Buchung b = schueler.MIBE_Buchungen_des_Schuelers.FirstOrDefault(x => x.ab <= tag && x.bis >= tag && x.gebucht(tag));
                    if (b == null) continue;
                    // Index ist DayOfWeek: Sonntag = 0.
                    Buchungsart art = new[] { b.So_Art, b.Mo_Art, b.Di_Art, b.Mi_Art, b.Do_Art, b.Fr_Art, b.Sa_Art }[(int)tag.DayOfWeek];
                    if (art == Buchungsart.Essen || art == Buchungsart.Betreuung_und_Essen) essen++;
                    if (art == Buchungsart.Betreuung || art == Buchungsart.Betreuung_und_Essen) betreuung++;
                }
                // Betrag example: 3 Essen days at 4.50 and 2 Betreuung days at 10.00 give 13.50 +
                // 20.00 = 33.50.
                liste.Add(new MIBE_Rechnung
                {
                    Absender = Program.Option.Absender, Text_oben = Program.Option.Text_oben, Text_unten = Program.Option.Text_unten,
                    Monat = erster.ToString("MMMM yyyy"), Klasse = schueler.Klasse_Anzeige, Name = schueler.VollerName,
                    Essenstage = essen, Betreuungstage = betreuung, Betrag = essen * preis_Essen + betreuung * preis_Betreuung
                });
            }
            return liste.OrderBy(r => r.Klasse).ThenBy(r => r.Name).ToList();
        }

        private void btn_Erstellen_Click(object sender, EventArgs e)
        {
            List<MIBE_Rechnung> liste = Rechnungen_berechnen(dtp_Monat.Value, nud_Preis_Essen.Value, nud_Preis_Betreuung.Value);
            // A student with an overlapping booking but no counted days still gets an invoice of
            // zero, so the list is empty only when no student has an overlapping booking.
            if (liste.Count == 0)
            {
                MessageBox.Show("In diesem Monat gibt es keine Buchungen.");
                return;
            }
            frm_Berichte bericht = new frm_Berichte();
            bericht.Rechnungen_MIBE_drucken(liste, true);
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
