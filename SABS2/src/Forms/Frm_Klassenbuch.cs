/*
 * Shows and edits the class register of one class on one day. The constructor fills the pickers,
 * and changing the class or date reloads the lessons and the grid. A grid click loads a period
 * into the inputs, and saving updates the entry for that class, date and period, or creates it if
 * there is none. After saving, the grid is reloaded from the context so that it shows the stored
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    /// <summary>
    /// Class register of one class and day: one entry per period with subject, teacher, topic and
    /// homework. Saving a period that already has an entry changes that entry; a homework text is
    /// added to it as a new Hausaufgabe.
    /// </summary>
    public partial class Frm_Klassenbuch : Form
    {
        public Frm_Klassenbuch()
        {
            InitializeComponent();
            cb_Klasse.DisplayMember = "Klassenbezeichnung";
            // Only classes not marked as hidden are offered, sorted by the combined school number,
            // year group and class name.
            cb_Klasse.Items.AddRange(Program.ctx.Klassen.Where(k => k.Ausblenden == false).OrderBy(t => t.Schule.Schulnummer + t.Jahrgangsstufe + t.Klassenbezeichnung).ToArray());
            if (cb_Klasse.Items.Count > 0) cb_Klasse.SelectedIndex = 0;
            cb_Fach.Items.AddRange(Program.ctx.Faecher.OrderBy(f => f.Fachname).Select(f => f.Fachname).ToArray());
            dtp_Datum.Value = DateTime.Now.Date;
            // The handlers are attached only after the first index and the date are set, so setup
            // does not trigger a reload. The explicit call below does the single first load.
            cb_Klasse.SelectedIndexChanged += auswahl_geaendert;
            dtp_Datum.ValueChanged += auswahl_geaendert;
            auswahl_geaendert(null, null);
        }

        private void auswahl_geaendert(object sender, EventArgs e)
        {
            Klasse k = (Klasse)cb_Klasse.SelectedItem;
            // The lesson list is cleared even when no class is selected, so no lessons of an
            // earlier class can remain.
            cb_Unterricht.Items.Clear();
            if (k != null)
            {
                // The lessons of the class from the ASV import give subject and teacher.
                cb_Unterricht.Items.AddRange(Program.ctx.Unterrichte.Where(u => u.Klassen.Any(kl => kl.KlassenID == k.KlassenID)).ToArray());
            }
            anzeigen();
        }

        private void anzeigen()
        {
            // The grid is cleared before the early return, so it stays empty when no class is
            // selected.
            dgv_Klassenbuch.Rows.Clear();
            Klasse k = (Klasse)cb_Klasse.SelectedItem;
            if (k == null) return;
            DateTime d = dtp_Datum.Value.Date;
            foreach (Klassenbuch kb in Program.ctx.Klassenbuecher.Where(x => x.Klasse.KlassenID == k.KlassenID && x.Datum == d).OrderBy(x => x.Stunde).ToList())
            {
                int i = dgv_Klassenbuch.Rows.Add(kb.Stunde, kb.Fachname, kb.LehrerName, kb.Thema, kb.Hausaufgabe);
                // The entity stays in the row's Tag so that a cell click can read it back without
                // querying again.
                dgv_Klassenbuch.Rows[i].Tag = kb;
            }
        }

        private void cb_Unterricht_SelectedIndexChanged(object sender, EventArgs e)
        {
            Unterricht u = (Unterricht)cb_Unterricht.SelectedItem;
            if (u != null && u.Fach != null) cb_Fach.Text = u.Fach.Fachname;
        }

        private void dgv_Klassenbuch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row arrive with RowIndex -1.
            if (e.RowIndex < 0) return;
            Klassenbuch kb = (Klassenbuch)dgv_Klassenbuch.Rows[e.RowIndex].Tag;
            nud_Stunde.Value = kb.Stunde;
            cb_Fach.Text = kb.Fachname;
            // The homework box is left as it is. Saving adds its text as another Hausaufgabe and
            // does not replace the existing ones.
            txt_Thema.Text = kb.Thema;
        }

        private void btn_speichern_Click(object sender, EventArgs e)
        {
            Klasse k = (Klasse)cb_Klasse.SelectedItem;
            DateTime d = dtp_Datum.Value.Date;
            int stunde = (int)nud_Stunde.Value;
            // Class, date and period identify one entry. Because the date is cut to midnight both
            // here and in anzeigen, the lookup and the display match.
            Klassenbuch kb = Program.ctx.Klassenbuecher.FirstOrDefault(x => x.Klasse.KlassenID == k.KlassenID && x.Datum == d && x.Stunde == stunde);
            if (kb == null)
            {
                // Klassen.Find supplies the class instance tracked by the context.
                kb = new Klassenbuch { Klasse = Program.ctx.Klassen.Find(k.KlassenID), Datum = d, Stunde = stunde, Hausaufgaben = new List<Hausaufgabe>() };
                Program.ctx.Klassenbuecher.Add(kb);
            }
            kb.Fachname = cb_Fach.Text;
            Unterricht u = (Unterricht)cb_Unterricht.SelectedItem;
            // Without a selected lesson, the lesson name and teacher fields keep their previous
            // values.
            if (u != null)
            {
                kb.UBezeichnung = u.Bezeichnung;
                if (u.Lehrkraft != null)
                {
                    kb.LehrerAsvId = u.Lehrkraft.ASV_Id;
                    kb.LehrerName = u.Lehrkraft.VollerName;
                }
            }
            kb.Thema = txt_Thema.Text;
            kb.erfasst = DateTime.Now;
            kb.erfasst_durch_Username = Program.AngemeldeterUser.Username;
            // An empty homework box adds nothing.
            if (txt_Hausaufgabe.Text != string.Empty)
            {
                kb.Hausaufgaben.Add(new Hausaufgabe { UStunde = kb, Text = txt_Hausaufgabe.Text, erfasst = DateTime.Now, erfasst_durch = Program.ctx.Users.Find(Program.AngemeldeterUser.User_id) });
            }
            Program.ctx.SaveChanges();
            // The period and subject are kept, so the next entry only needs changes.
            txt_Thema.Text = string.Empty;
            txt_Hausaufgabe.Text = string.Empty;
            anzeigen();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
