using System;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    public partial class Frm_MIBE_Buchungen_proSchueler : Form
    {
        private string ASV_id;
        private Schueler Schueler { get { return Program.ctx.Schuelers.Find(ASV_id); } }

        public Frm_MIBE_Buchungen_proSchueler(Schueler _Schueler)
        {
            InitializeComponent();
            // Der Schüler wird bei jedem Zugriff aus dem gemeinsamen Kontext geholt, der nach einer
            // Datenbankmeldung erneuert sein kann, damit Änderungen dort gespeichert werden.
            ASV_id = _Schueler.ASV_id;
            this.Text = string.Format("MIBE-Buchungen von {0}", Schueler.VollerName);
            anzeigen();
        }

        private void anzeigen()
        {
            // Monos Raster springt beim Binden auf die alte Position; sie wird in die neue Liste gelegt.
            var buchungen = Schueler.MIBE_Buchungen_des_Schuelers.OrderBy(b => b.ab).ToList();
            bs_Buchungen.Position = Math.Min(bs_Buchungen.Position, buchungen.Count - 1);
            bs_Buchungen.DataSource = buchungen;
            bs_Buchungen.ResetBindings(true);
        }

        /// <summary>
        /// Speichert die Buchungen des Schülers, wenn sie sich nicht überschneiden; sonst wird die
        /// geänderte bzw. neue Buchung verworfen.
        /// </summary>
        private void speichern(MIBE_Buchung buchung, bool neu)
        {
            if (!Schueler.MIBE_Buchungen_Ohne_Ueberschneidung())
            {
                if (neu)
                {
                    Schueler.MIBE_Buchungen_des_Schuelers.Remove(buchung);
                    Program.ctx.Entry(buchung).State = EntityState.Detached;
                }
                else
                    Program.ctx.Entry(buchung).Reload();
                MessageBox.Show("Es gibt Überschneidungen bei den Buchungen! Die Buchung wurde nicht gespeichert.");
            }
            else
            {
                Program.ctx.SaveChanges();
            }
            anzeigen();
        }

        private void btn_neu_Click(object sender, EventArgs e)
        {
            MIBE_Buchung buchung = new Frm_MIBE_Buchungsdaten(new MIBE_Buchung()).Bearbeiten();
            if (buchung == null) return;
            buchung.Schueler = Schueler;
            Schueler.MIBE_Buchungen_des_Schuelers.Add(buchung);
            speichern(buchung, true);
        }

        private void btn_aendern_Click(object sender, EventArgs e)
        {
            if (bs_Buchungen.Current == null) return;
            MIBE_Buchung buchung = new Frm_MIBE_Buchungsdaten((MIBE_Buchung)bs_Buchungen.Current).Bearbeiten();
            if (buchung == null) return;
            // Die Werte gehen auf die Buchung im gemeinsamen Kontext über.
            MIBE_Buchung aktuell = Program.ctx.MIBE_Buchungen.Find(buchung.MIBE_Bu_ID);
            Program.ctx.Entry(aktuell).CurrentValues.SetValues(buchung);
            speichern(aktuell, false);
        }

        private void btn_loeschen_Click(object sender, EventArgs e)
        {
            if (bs_Buchungen.Current == null) return;
            if (MessageBox.Show("Markierte Buchung endgültig löschen?", "Wirklich löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }
            Program.ctx.MIBE_Buchungen.Remove(Program.ctx.MIBE_Buchungen.Find(((MIBE_Buchung)bs_Buchungen.Current).MIBE_Bu_ID));
            Program.ctx.SaveChanges();
            anzeigen();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
