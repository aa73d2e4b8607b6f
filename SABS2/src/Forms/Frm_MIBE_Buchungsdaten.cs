/*
 * Edit dialog for one MIBE_Buchung: the object passed to the constructor fills two date pickers, a
 * group number box and seven weekday combo boxes. On OK, Bearbeiten writes the values back into
 * that same object and returns it, and Frm_MIBE_Buchungen_proSchueler then adds it or copies its
 * values before saving.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    public partial class Frm_MIBE_Buchungsdaten : Form
    {
        private MIBE_Buchung Buchung;
        private ComboBox[] Tage;

        public Frm_MIBE_Buchungsdaten(MIBE_Buchung _Buchung)
        {
            Buchung = _Buchung;
            InitializeComponent();
            // Tage runs Monday to Sunday, the same order as the arten array in Bearbeiten, so
            // index i pairs each combo box with its weekday value.
            Tage = new ComboBox[] { cb_Mo, cb_Di, cb_Mi, cb_Do, cb_Fr, cb_Sa, cb_So };
            foreach (ComboBox cb in Tage)
            {
                // Each box holds every Buchungsart value, so SelectedItem can be set from the enum
                // and cast straight back to it.
                cb.Items.AddRange(Enum.GetValues(typeof(Buchungsart)).Cast<object>().ToArray());
            }
        }

        /// <summary>
        /// Zeigt die Buchungsdaten an; bei OK werden sie in die übergebene Buchung geschrieben und
        /// diese zurückgegeben, bei Abbruch null.
        /// </summary>
        public MIBE_Buchung Bearbeiten()
        {
            // Eine leere Vorlage (ab nicht gesetzt) beginnt mit dem heutigen Tag.
            dtp_ab.Value = Buchung.ab == DateTime.MinValue ? DateTime.Today : Buchung.ab;
            dtp_bis.Value = Buchung.bis == DateTime.MinValue ? DateTime.Today : Buchung.bis;
            // No range is set for nud_Gruppe in its designer setup, so the NumericUpDown defaults
            // of 0 to 100 apply, and a Gruppe outside them throws here.
            nud_Gruppe.Value = Buchung.Gruppe;
            Buchungsart[] arten = { Buchung.Mo_Art, Buchung.Di_Art, Buchung.Mi_Art, Buchung.Do_Art, Buchung.Fr_Art, Buchung.Sa_Art, Buchung.So_Art };
            for (int i = 0; i < 7; i++)
            {
                Tage[i].SelectedItem = arten[i];
            }
            // On cancel the booking stays untouched, because values are only written after OK.
            if (ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            // Date drops the time of day, so stored bookings hold whole days only.
            Buchung.ab = dtp_ab.Value.Date;
            Buchung.bis = dtp_bis.Value.Date;
            Buchung.Gruppe = (int)nud_Gruppe.Value;
            Buchung.Mo_Art = (Buchungsart)cb_Mo.SelectedItem;
            Buchung.Di_Art = (Buchungsart)cb_Di.SelectedItem;
            Buchung.Mi_Art = (Buchungsart)cb_Mi.SelectedItem;
            Buchung.Do_Art = (Buchungsart)cb_Do.SelectedItem;
            Buchung.Fr_Art = (Buchungsart)cb_Fr.SelectedItem;
            Buchung.Sa_Art = (Buchungsart)cb_Sa.SelectedItem;
            Buchung.So_Art = (Buchungsart)cb_So.SelectedItem;
            return Buchung;
        }
    }
}
