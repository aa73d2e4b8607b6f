using System;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    /// <summary>
    /// Zeigt die Einträge eines Schülers an einem Tag und erfasst eine Entschuldigung für gewählte
    /// Stunden über einen Zeitraum (ein Eintrag je Schultag).
    /// </summary>
    public partial class Frm_Entsch_Erfassen : Form
    {
        private Schueler Schueler;
        private CheckBox[] stunden;

        /// <param name="_nurAnzeigen">true: nur die vorhandenen Einträge zeigen, nichts erfassen.</param>
        public Frm_Entsch_Erfassen(Schueler _Schueler, DateTime _Datum, bool _nurAnzeigen)
        {
            Schueler = _Schueler;
            InitializeComponent();
            stunden = frm_Stundenauswahl.Stunden_anlegen(flp_Stunden);
            this.Text = "Entschuldigung erfassen für " + Schueler.VollerName_mit_Klasse;
            dtp_von.Value = _Datum.Date;
            dtp_bis.Value = _Datum.Date;
            cmb_Art.Items.AddRange(new object[] { Absenzenart.entschuldigt, Absenzenart.SE, Absenzenart.Attest });
            cmb_Art.SelectedIndex = 0;
            btn_speichern.Enabled = !_nurAnzeigen;

            var tag = Schueler.GetAbsenzenEinesTages(_Datum.Date);
            dgv_Absenzen.DataSource = tag.Select(a => new { a.Art, Stunden = a.Stundenstring, a.Info, a.Bemerkung }).ToList();
            // Vorbelegt sind die Stunden, die an diesem Tag schon ein Eintrag betrifft.
            var s = new Func<Absenz, bool>[] { a => a.s1, a => a.s2, a => a.s3, a => a.s4, a => a.s5, a => a.s6, a => a.s7, a => a.s8, a => a.s9, a => a.s10, a => a.s11, a => a.s12 };
            for (int i = 0; i < 12; i++) stunden[i].Checked = tag.Any(s[i]);
        }

        private void btn_speichern_Click(object sender, EventArgs e)
        {
            // Ohne gewählte Stunde wird nichts gespeichert.
            if (!stunden.Any(c => c.Checked)) return;
            Schueler sch = Program.ctx.Schuelers.Single(s => s.ASV_id == Schueler.ASV_id);
            DateTime jetzt = DateTime.Now;
            // Wie Absenz_erfassen der Hauptansicht: ein Eintrag je Schultag, Nicht-Schultage werden übersprungen.
            for (DateTime t = dtp_von.Value.Date; t <= dtp_bis.Value.Date; t = t.AddDays(1))
            {
                if (!Program.istSchultag(t)) continue;
                var abs = new Absenz();
                abs.Art = (Absenzenart)cmb_Art.SelectedItem;
                abs.datum_krank = t;
                abs.datum_bis = dtp_bis.Value.Date;
                frm_Stundenauswahl.Stunden_uebernehmen(abs, stunden);
                abs.Schueler = sch;
                abs.Bearbeitet_durch_id = Program.AngemeldeterUser.User_id;
                abs.DatumInfo = jetzt;
                abs.Info = "Entschuldigung";
                abs.Bemerkung = txt_Bemerkung.Text;
                Program.ctx.Absenzen.Add(abs);
            }
            Program.ctx.SaveChanges();
        }
    }
}
