/*
 * Records a multi-day leave for the checked pupils of one class and can print one leave form per
 * pupil. The constructor builds the hour checkboxes and the class list, and choosing a class fills
 * the pupil list. On save, each checked pupil and each school day in the range gets a leave
 * absence, an optional written-excuse absence and an optional internal-absence entry. Each day's
 * chosen hours go into that pupil's form. Everything is saved once after the loop, and printing
 * follows only after saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    /// <summary>
    /// Beurlaubung über mehrere Tage mit gewählten Stunden, für einen oder mehrere Schüler einer
    /// Klasse (z.B. Klassenfahrt). Je Schüler wird ein Beurlaubungsformular gedruckt.
    /// </summary>
    public partial class Frm_Sammelbeurlaubung : Form
    {
        /// <summary>
        /// The save step reads indexes 0 to 11, so this array must hold at least twelve checkboxes.
        /// </summary>
        private CheckBox[] stunden;

        public Frm_Sammelbeurlaubung()
        {
            InitializeComponent();
            stunden = frm_Stundenauswahl.Stunden_anlegen(flp_Stunden);
            foreach (CheckBox c in stunden) c.Checked = true;
            chk_SE.Checked = Program.Option.gilt_als_SE;
            chk_drucken.Checked = Program.Option.Beu_direkt_drucken;
            // Only classes that are not hidden are offered, ordered by grade level and then by
            // class name.
            cmb_Klasse.Items.AddRange(Program.ctx.Klassen.Where(k => k.Ausblenden == false).OrderBy(k => k.Jahrgangsstufe).ThenBy(k => k.Klassenbezeichnung).ToArray());
        }

        private void cmb_Klasse_SelectedIndexChanged(object sender, EventArgs e)
        {
            clb_Schueler.Items.Clear();
            // Replaces the previous pupil list, sorted by full name.
            clb_Schueler.Items.AddRange(((Klasse)cmb_Klasse.SelectedItem).SchuelerinKlasse.OrderBy(s => s.VollerName).ToArray());
        }

        private void btn_speichern_Click(object sender, EventArgs e)
        {
            // Ohne gewählte Stunde wird nichts gespeichert.
            if (!stunden.Any(c => c.Checked)) return;
            // Ein gemeinsamer Zeitstempel, damit GetList_zusammenhaengend die Tage eines Schülers
            // zum Neu-Drucken wieder zusammenfindet.
            DateTime jetzt = DateTime.Now;
            var formulare = new List<Beurlaubung>();
            foreach (Schueler item in clb_Schueler.CheckedItems)
            {
                // The pupil is read again from the shared context by ASV_id, and Single throws
                // unless exactly one matches.
                Schueler sch = Program.ctx.Schuelers.Single(s => s.ASV_id == item.ASV_id);
                Beurlaubung Beu = new Beurlaubung { Schueler = sch, ab = dtp_von.Value.Date, Grund = txt_Grund.Text };
                Beu.Beu_Infotext = Program.Option.Beu_Infotext;
                Beu.Beu_Unterschriftenfeld1 = Program.Option.Beu_Unterschriftenfeld1;
                Beu.Beu_Unterschriftenfeld2 = Program.Option.Beu_Unterschriftenfeld2;
                Beu.Beu_Unterschriftenfeld3 = Program.Option.Beu_Unterschriftenfeld3;
                Beu.Schulname = Program.GlobalData.Lizenz.Schulname;
                Beu.Text_unten = Program.Option.Beu_Infotext;
                // Ein Eintrag je Schultag; Nicht-Schultage werden übersprungen.
                for (DateTime t = dtp_von.Value.Date; t <= dtp_bis.Value.Date; t = t.AddDays(1))
                {
                    if (!Program.istSchultag(t)) continue;
                    Program.ctx.Absenzen.Add(neueAbsenz(Absenzenart.beurlaubt, sch, t, jetzt));
                    // "gilt als SE": zusätzlich eine schriftliche Entschuldigung für dieselben Stunden
                    if (chk_SE.Checked) Program.ctx.Absenzen.Add(neueAbsenz(Absenzenart.SE, sch, t, jetzt));
                    // An internal-absence entry is added only if that pupil has none for this day
                    // yet.
                    if (chk_InternAbwesend.Checked && !Program.ctx.InternAbwesend.Any(i => i.Schueler.ASV_id == sch.ASV_id && i.Tag == t))
                    {
                        Program.ctx.InternAbwesend.Add(new InternAbwesend { Schueler = sch, Tag = t });
                    }
                    // One row is added per school day, with each s-flag copied from the matching
                    // checkbox. With hours 1 to 6 checked, s01 to s06 are true and s07 to s12 are
                    // false.
                    Beu.betroffene_Stunden.Add(new Beu_Stunden
                    {
                        Tag = t, s01 = stunden[0].Checked, s02 = stunden[1].Checked, s03 = stunden[2].Checked, s04 = stunden[3].Checked,
                        s05 = stunden[4].Checked, s06 = stunden[5].Checked, s07 = stunden[6].Checked, s08 = stunden[7].Checked,
                        s09 = stunden[8].Checked, s10 = stunden[9].Checked, s11 = stunden[10].Checked, s12 = stunden[11].Checked
                    });
                }
                formulare.Add(Beu);
            }
            // One save covers all pupils and days.
            Program.ctx.SaveChanges();
            if (chk_drucken.Checked)
            {
                foreach (Beurlaubung Beu in formulare) new frm_Berichte().Beurlaubung_drucken(Beu, true, false);
            }
        }

        /// <summary>
        /// datum_krank is the single day, while datum_bis is the end of the whole range. Passing
        /// the same value for jetzt to every absence gives them one shared timestamp.
        /// </summary>
        private Absenz neueAbsenz(Absenzenart art, Schueler sch, DateTime tag, DateTime jetzt)
        {
            var abs = new Absenz { Art = art, datum_krank = tag, datum_bis = dtp_bis.Value.Date, Schueler = sch, Bearbeitet_durch_id = Program.AngemeldeterUser.User_id, DatumInfo = jetzt, Info = "Beurlaubt", Bemerkung = txt_Grund.Text };
            frm_Stundenauswahl.Stunden_uebernehmen(abs, stunden);
            return abs;
        }
    }
}
