/*
 * Shows every student's MIBE bookings in a read-only grid and lets the user print them, open the
 * bulk-entry dialog, or change, regroup or delete the selected rows. Each action reads or writes
 * through the shared context Program.ctx. Every action that changes data ends with one
 * SaveChanges, then calls Buchungen_anzeigen, which rebuilds the sorted list and rebinds it to the
 * grid. Row selections are turned into booking IDs, and the matching entities are looked up again
 * in the context before they are edited.
 */
using SABS2.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SABS2.Forms
{
    public partial class Frm_MIBE_Buchungsuebersicht : Form
    {
        /// <summary>
        /// Holds the list handed to the report on the last print; it is replaced on every click of
        /// the print button.
        /// </summary>
        List<MIBE_Buchung> DruckListe = new List<MIBE_Buchung>();

        /// <summary>
        /// The columns must be added before the first binding, because automatic column generation
        /// is off and the grid would otherwise show no columns.
        /// </summary>
        public Frm_MIBE_Buchungsuebersicht()
        {
            InitializeComponent();
            DGV_Buchungen_Generate_Columns();
            Buchungen_anzeigen();
        }

        /// <summary>
        /// Builds the twelve grid columns by hand; each DataPropertyName must match a property of
        /// MIBE_Buchung or the column stays empty.
        /// </summary>
        private void DGV_Buchungen_Generate_Columns()
        {
            DataGridViewColumn column_Klasse = new DataGridViewTextBoxColumn();
            column_Klasse.DataPropertyName = "SKlasse";
            column_Klasse.HeaderText = "Klasse";
            column_Klasse.Name = "col_Klasse";
            dgv_Buchungen.Columns.Add(column_Klasse);

            DataGridViewColumn column_Name = new DataGridViewTextBoxColumn();
            column_Name.DataPropertyName = "SName";
            column_Name.HeaderText = "Name";
            column_Name.Name = "col_Name";
            dgv_Buchungen.Columns.Add(column_Name);

            DataGridViewColumn column_ab = new DataGridViewTextBoxColumn();
            column_ab.DataPropertyName = "ab";
            column_ab.HeaderText = "Buchung ab";
            column_ab.Name = "col_ab";
            // The start and end dates are shown as day.month.year without a time part.
            column_ab.DefaultCellStyle.Format = "dd.MM.yyyy";
            dgv_Buchungen.Columns.Add(column_ab);

            DataGridViewColumn column_bis = new DataGridViewTextBoxColumn();
            column_bis.DataPropertyName = "bis";
            column_bis.HeaderText = "Buchung bis";
            column_bis.Name = "col_bis";
            column_bis.DefaultCellStyle.Format = "dd.MM.yyyy";
            dgv_Buchungen.Columns.Add(column_bis);

            // One column per weekday, Monday to Sunday, each bound to that day's Art property and
            // centred.
            DataGridViewColumn column_s1 = new DataGridViewTextBoxColumn();
            column_s1.DataPropertyName = "Mo_Art";
            column_s1.HeaderText = "Montag";
            column_s1.Name = "col_s1";
            column_s1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Buchungen.Columns.Add(column_s1);

            DataGridViewColumn column_s2 = new DataGridViewTextBoxColumn();
            column_s2.DataPropertyName = "Di_Art";
            column_s2.HeaderText = "Dienstag";
            column_s2.Name = "col_s2";
            column_s2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Buchungen.Columns.Add(column_s2);

            DataGridViewColumn column_s3 = new DataGridViewTextBoxColumn();
            column_s3.DataPropertyName = "Mi_Art";
            column_s3.HeaderText = "Mittwoch";
            column_s3.Name = "col_s3";
            column_s3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Buchungen.Columns.Add(column_s3);

            DataGridViewColumn column_s4 = new DataGridViewTextBoxColumn();
            column_s4.DataPropertyName = "Do_Art";
            column_s4.HeaderText = "Donnerstag";
            column_s4.Name = "col_s4";
            column_s4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Buchungen.Columns.Add(column_s4);

            DataGridViewColumn column_s5 = new DataGridViewTextBoxColumn();
            column_s5.DataPropertyName = "Fr_Art";
            column_s5.HeaderText = "Freitag";
            column_s5.Name = "col_s5";
            column_s5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Buchungen.Columns.Add(column_s5);

            DataGridViewColumn column_s6 = new DataGridViewTextBoxColumn();
            column_s6.DataPropertyName = "Sa_Art";
            column_s6.HeaderText = "Samstag";
            column_s6.Name = "col_s6";
            column_s6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Buchungen.Columns.Add(column_s6);

            DataGridViewColumn column_s7 = new DataGridViewTextBoxColumn();
            column_s7.DataPropertyName = "So_Art";
            column_s7.HeaderText = "Sonntag";
            column_s7.Name = "col_s7";
            column_s7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Buchungen.Columns.Add(column_s7);

            DataGridViewColumn column_Gruppe = new DataGridViewTextBoxColumn();
            column_Gruppe.DataPropertyName = "Gruppe";
            column_Gruppe.HeaderText = "Gruppe";
            column_Gruppe.Name = "col_Gruppe";
            column_Gruppe.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Buchungen.Columns.Add(column_Gruppe);
        }

        /// <summary>
        /// Gathers the bookings of all students who have at least one and sorts them. Sorting is by
        /// class, name and start date, or by group first when the checkbox is ticked. The result is
        /// bound as a new list each time.
        /// </summary>
        private void Buchungen_anzeigen()
        {
            List<MIBE_Buchung> lst = new List<MIBE_Buchung>();
            // ToList ends the query before the navigation collections are read inside the loop.
            foreach (Schueler schueler in Program.ctx.Schuelers.Where(s => s.MIBE_Buchungen_des_Schuelers.Count > 0).ToList())
            {
                lst.AddRange(schueler.MIBE_Buchungen_des_Schuelers);
            }
            lst = lst.OrderBy(m => m.SKlasse).ThenBy(m => m.SName).ThenBy(m => m.ab).ToList();
            // With grouping on, bookings in group 1 come before those in group 2 whatever their
            // class; within a group the class, name and start order still holds.
            if (chk_Gruppen.Checked)
            {
                lst = lst.OrderBy(m => m.Gruppe).ThenBy(m => m.SKlasse).ThenBy(m => m.SName).ThenBy(m => m.ab).ToList();
            }
            else
            {
                lst = lst.OrderBy(m => m.SKlasse).ThenBy(m => m.SName).ThenBy(m => m.ab).ToList();
            }
            
            // Mono's grid moves to the old position while binding; keep it inside the new list.
            bs_Buchungen.Position = Math.Min(bs_Buchungen.Position, lst.Count - 1);
            // The bound object is always a List<MIBE_Buchung>; the print handler casts it back to
            // that type.
            bs_Buchungen.DataSource = lst;
            dgv_Buchungen.AutoGenerateColumns = false;
            // Passing true makes the grid read the schema again, not only the values.
            bs_Buchungen.ResetBindings(true);
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void chk_Gruppen_CheckedChanged(object sender, EventArgs e)
        {
            Buchungen_anzeigen();
        }

        /// <summary>
        /// Prints exactly the list currently bound, in the order on screen, so ticking the group
        /// checkbox changes the printed order too.
        /// </summary>
        private void btn_Drucken_Click(object sender, EventArgs e)
        {
            frm_Berichte frm_Berichte = new frm_Berichte();
            DruckListe = (List<MIBE_Buchung>)bs_Buchungen.DataSource;
            frm_Berichte.Buchungs_Liste_MIBE_drucken(DruckListe, true);
        }

        private void btn_Sammelbuchung_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, so the refresh below already sees the
            // bookings it added.
            Frm_MIBE_Sammelbuchungen f = new Frm_MIBE_Sammelbuchungen();
            f.ShowDialog();
            Buchungen_anzeigen();
        }

        /// <summary>
        /// Opens the booking-data dialog once and copies its dates, group and all seven weekday
        /// values onto every selected booking. Each changed student is checked for overlapping
        /// bookings.
        /// </summary>
        private void btn_Sammelaenderung_Click(object sender, EventArgs e)
        {
            // The selection is read before any change, because Buchungen_anzeigen rebinds the grid
            // and clears it.
            List<MIBE_Buchung> selection = new List<MIBE_Buchung>();
            foreach (DataGridViewRow row in dgv_Buchungen.SelectedRows)
            {
                selection.Add((MIBE_Buchung)row.DataBoundItem);
            }
            // A blank booking goes into the dialog, so the dialog starts without values from any
            // selected row.
            MIBE_Buchung buchung = new MIBE_Buchung();
            Frm_MIBE_Buchungsdaten frm_MIBE_Buchungsdaten = new Frm_MIBE_Buchungsdaten(buchung);
            buchung = frm_MIBE_Buchungsdaten.Bearbeiten();
            // Bearbeiten returns null when the dialog is cancelled; then nothing is changed.
            if (buchung == null) return;
            foreach (MIBE_Buchung _buchung in selection)
            {
                // The student is loaded with the booking because the overlap check below needs all
                // of that student's bookings. Single throws if the ID is no longer in the context.
                MIBE_Buchung zu_aendern = Program.ctx.MIBE_Buchungen.Include("Schueler").Single(b => b.MIBE_Bu_ID == _buchung.MIBE_Bu_ID);
                zu_aendern.ab = buchung.ab;
                zu_aendern.bis = buchung.bis;
                zu_aendern.Gruppe = buchung.Gruppe;
                zu_aendern.Mo_Art = buchung.Mo_Art;
                zu_aendern.Di_Art = buchung.Di_Art;
                zu_aendern.Mi_Art = buchung.Mi_Art;
                zu_aendern.Do_Art = buchung.Do_Art;
                zu_aendern.Fr_Art = buchung.Fr_Art;
                zu_aendern.Sa_Art = buchung.Sa_Art;
                zu_aendern.So_Art = buchung.So_Art;

                // The check runs on the values already copied in. When it finds an overlap, the
                // per-student dialog opens modally, and the loop then goes on with the next
                // booking.
                if (zu_aendern.Schueler.MIBE_Buchungen_Ohne_Ueberschneidung() == false)
                {
                    MessageBox.Show("Es gibt Überschneidungen bei den Buchungen! Bitte zuerst beheben!");
                    Frm_MIBE_Buchungen_proSchueler frm_MIBE_Buchungen_proSchueler = new Frm_MIBE_Buchungen_proSchueler(zu_aendern.Schueler);
                    frm_MIBE_Buchungen_proSchueler.ShowDialog();
                }
            }  
            // One save covers all selected bookings, together with any edits made in the
            // per-student dialogs.
            Program.ctx.SaveChanges();
            Buchungen_anzeigen();
        }

        private void btn_Gruppe_aendern_Click(object sender, EventArgs e)
        {
            // The group shown in the question is the current spinner value. Any answer other than
            // No goes ahead.
            DialogResult result = MessageBox.Show(string.Format("Alle markierten Buchungen in Gruppe {0} verschieben?", numericUpDown1.Value.ToString()), "Ändern?", MessageBoxButtons.YesNo);
            if (result == DialogResult.No)
            {
                return;
            }
            List<MIBE_Buchung> selection = new List<MIBE_Buchung>();
            foreach (DataGridViewRow row in dgv_Buchungen.SelectedRows)
            {
                selection.Add((MIBE_Buchung)row.DataBoundItem);
            }
            foreach (MIBE_Buchung _buchung in selection)
            {
                MIBE_Buchung zu_aendern = Program.ctx.MIBE_Buchungen.Single(b => b.MIBE_Bu_ID == _buchung.MIBE_Bu_ID);
                // The spinner's decimal value is truncated to int; for example, 3 sets Gruppe to
                // 3. Minimum, maximum and decimal places are not set, so the NumericUpDown
                // defaults apply.
                zu_aendern.Gruppe = (int)numericUpDown1.Value;
            }
            Program.ctx.SaveChanges();
            Buchungen_anzeigen();
        }

        /// <summary>
        /// Deletes the selected bookings after a confirmation. An empty selection still asks, then
        /// saves nothing.
        /// </summary>
        private void btn_loeschen_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Alle markierten Buchungen endgültig löschen?", "Wirklich löschen?", MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation);
            if (result == DialogResult.No)
            {
                return;
            }
            // The bound items are collected first, so the grid rows are not read while entities
            // are being removed.
            List<MIBE_Buchung> selection = new List<MIBE_Buchung>();
            foreach (DataGridViewRow row in dgv_Buchungen.SelectedRows)
            {
                selection.Add((MIBE_Buchung)row.DataBoundItem);
            }
            foreach (MIBE_Buchung _buchung in selection)
            {
                MIBE_Buchung zu_löschen = Program.ctx.MIBE_Buchungen.Single(b => b.MIBE_Bu_ID == _buchung.MIBE_Bu_ID);
                // Remove only marks the entity in the context; nothing reaches the database until
                // SaveChanges below.
                Program.ctx.MIBE_Buchungen.Remove(zu_löschen);
            }
            // All removals are saved in one call, and then the list is rebuilt without the deleted
            // rows.
            Program.ctx.SaveChanges();
            Buchungen_anzeigen();
        }
    }
}
