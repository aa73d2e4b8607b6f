/*
 * Shows one student's absences as one row per day with twelve lesson cells. Below that, side by
 * side, it shows the student's late arrivals and sick-room visits, each grid fed by its own
 * BindingSource from lists read through Program.ctx. Anzeige_erneuern fills all three lists once
 * in the constructor and again whenever the PgSqlAlerter from Program.TriggerRecipient raises
 * Alert, marshalled onto the UI thread. The context-menu handlers save through Program.ctx, call
 * Program.context_erneuern, look the student up again by ASV_id and rebind only the grid they
 * changed. A double click on a day saves a new absence without rebinding, and the Schueler field
 * is the state that all of these read and replace.
 */
using Devart.Data.PostgreSql;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    /// <summary>
    /// Form showing one student's absences per day and lesson, with late arrivals and sick-room
    /// visits below. The view is rebuilt from Program.ctx on database alerts and after each edit
    /// made here.
    /// </summary>
    public class Frm_Absenzen_Anzeigen : Form
    {
        /// <summary>
        /// Shared by every instance of the form. The handlers below write the exceptions they catch
        /// here and don't rethrow them.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Replaced on every refresh with the instance from the current Program.ctx, so the
        /// navigation collections read below come from that context.
        /// </summary>
        private Schueler Schueler;
        /// <summary>
        /// Rows of the top grid. Each Tagesabsenz carries the Datum, the lesson values s1 to s12,
        /// krank_bis, Infos and InternAbwesend that the columns and CellFormatting read.
        /// </summary>
        private List<Tagesabsenz> taliste;

        /// <summary>
        /// Owns the three binding sources and both context menus created in InitializeComponent, so
        /// Dispose releases them together with the form.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Data source of dgv_absenzen. Its DataSource is pointed at the new taliste on every
        /// Anzeige_erneuern.
        /// </summary>
        private BindingSource bs_Absenzen;
        private SplitContainer splitContainer1;
        private DataGridView dgv_absenzen;
        private SplitContainer splitContainer2;
        private DataGridView dgv_spaet;
        private BindingSource bs_spaet;
        private DataGridView dgv_san;
        private BindingSource bs_san;
        /// <summary>
        /// Context menu of the late-arrival grid. Its items are the three whose names end in 1,
        /// wired to the handlers with that suffix.
        /// </summary>
        private ContextMenuStrip cm_spaet;
        private ToolStripMenuItem eintragErgänzenToolStripMenuItem1;
        private ToolStripMenuItem eintragBearbeitenToolStripMenuItem1;
        private ToolStripMenuItem eintragLöschenToolStripMenuItem1;
        /// <summary>
        /// Context menu of the sick-room grid. Its items are the three without the suffix 1.
        /// </summary>
        private ContextMenuStrip cm_san;
        private ToolStripMenuItem eintragErgänzenToolStripMenuItem;
        private ToolStripMenuItem eintragBearbeitenToolStripMenuItem;
        private ToolStripMenuItem eintragLöschenToolStripMenuItem;
        private ToolStrip toolStrip1;
        /// <summary>
        /// The toolbar's Schließen button, wired to btn_close_Click.
        /// </summary>
        private ToolStripButton toolStripButton1;

        /// <summary>
        /// Kept in a field so that the += in the constructor and the -= in btn_close_Click act on
        /// the same alerter instance.
        /// </summary>
        PgSqlAlerter recipient = Program.TriggerRecipient;

        /// <summary>
        /// The student passed in is used only for its ASV_id and title. All displayed data is
        /// reloaded in Anzeige_erneuern.
        /// </summary>
        public Frm_Absenzen_Anzeigen(Schueler _Schueler)
        {
            Schueler = _Schueler;
            InitializeComponent();
            // Overwrites the designer title "Absenzen anzeigen", so it must run after
            // InitializeComponent.
            this.Text = $"Absenzen des Schülers {Schueler.VollerName_mit_Klasse}";

            // The column names set here, col_s1 to col_s12, are what dgv_absenzen_CellFormatting
            // matches on. Renaming a column there without renaming it here drops its colouring.
            dgv_absenzen_Generate_Columns();
            dgv_spaet_Generate_Columns();
            dgv_san_Generate_Columns();
            // Set after the columns are built so binding adds no further columns for the other
            // entity properties.
            dgv_spaet.AutoGenerateColumns = false;
            dgv_san.AutoGenerateColumns = false;

            // The first fill happens before subscribing, so an alert can't arrive before the grids
            // have data.
            Anzeige_erneuern();

            // Detached only in btn_close_Click, which is the only way this form is closed, since
            // ControlBox is off.
            recipient.Alert += new PgSqlAlerterAlertEventHandler(this.recipient_Alert);
        }

        /// <summary>
        /// Rebuilds all three grids from a fresh query. Single throws if the ASV_id matches no
        /// student or more than one.
        /// </summary>
        private void Anzeige_erneuern()
        {
            // Looked up again rather than reused, because Program.context_erneuern may have
            // swapped the context and left the old entity stale.
            Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == Schueler.ASV_id);
            // Built from the entity just re-queried, so the day rows reflect the data of the
            // current context.
            taliste = Schueler.GetListTagesabsenzen();

            bs_Absenzen.DataSource = taliste;
            // Passing true also reports a metadata change, so the grid re-reads the property
            // descriptors before repainting every row.
            bs_Absenzen.ResetBindings(true);

            // Sorted by time so the newest late arrival is last. Sick-room visits below are sorted
            // the same way by their start.
            bs_spaet.DataSource = Schueler.Verspaetungen_des_Schuelers.OrderBy(v => v.Zeitpunkt).ToList();
            bs_spaet.ResetBindings(true);

            // ToList binds a separate list, so the grid's rows stay as they are until the next
            // rebind, even if the navigation collection changes.
            bs_san.DataSource = Schueler.Sanzimmeraufenthalte_des_Schuelers.OrderBy(san => san.ab).ToList();
            bs_san.ResetBindings(true);
        }

        /// <summary>
        /// Called by the alerter, so the rebuild is marshalled to the form's UI thread through
        /// Invoke. Any failure, including an Invoke after the form is gone, is only logged.
        /// </summary>
        private void recipient_Alert(object sender, PgSqlAlerterAlertEventArgs e)
        {
            try
            {
                // Invoke blocks the alerter's thread until the rebuild on the UI thread has
                // finished, and an exception thrown inside Anzeige_erneuern is rethrown here,
                // where the catch below takes it.
                this.Invoke(new Action(() =>
                {
                    Anzeige_erneuern();
                }));
            }
            catch (Exception ex)
            {
                logger.Error("Frm_Absenzen_anzeigen" + Environment.NewLine + ex);
            }
        }

        /// <summary>
        /// Unsubscribing comes before Close, so later alerts no longer call into this form.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            // A new delegate for the same instance method compares equal, so this removes the
            // handler added in the constructor.
            recipient.Alert -= new PgSqlAlerterAlertEventHandler(this.recipient_Alert);
            Close();
        }

        private void dgv_absenzen_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // RowIndex is -1 for the header cell, so header clicks are ignored. Only the button
            // column opens details.
            if (dgv.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
            { //clicked the button
                // The bound item is the Tagesabsenz at that index of taliste.
                var tabs = (Tagesabsenz)dgv.Rows[e.RowIndex].DataBoundItem;

                // The day is taken from the first absence of the row. A row with no absences would
                // throw here.
                Frm_Absenzendetails frm_Absenzendetails = new Frm_Absenzendetails(tabs.Schueler, tabs.Absenzen.First().datum_krank);
                // Shown modally. The grid isn't rebuilt when the details dialog returns.
                frm_Absenzendetails.ShowDialog();
            }
        }

        /// <summary>
        /// Column order here is display order: the Details button, Datum, the twelve lessons, then
        /// krank bis, fifteen columns in all.
        /// </summary>
        private void dgv_absenzen_Generate_Columns()
        {
            DataGridViewButtonColumn column_button = new DataGridViewButtonColumn();
            column_button.HeaderText = "";
            column_button.Name = "Details";
            column_button.Text = "...";
            column_button.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            // Every button shows the fixed text "...", since the button column has no
            // DataPropertyName and no bound value.
            column_button.UseColumnTextForButtonValue = true;
            dgv_absenzen.Columns.Add(column_button);

            DataGridViewTextBoxColumn column0 = new DataGridViewTextBoxColumn();
            // DataPropertyName must match a public property of Tagesabsenz. A name that doesn't
            // match leaves the column unbound and its cells empty.
            column0.DataPropertyName = "Datum";
            column0.HeaderText = "Datum";
            column0.Name = "col_Datum";

            column0.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv_absenzen.Columns.Add(column0);

            DataGridViewTextBoxColumn column1 = new DataGridViewTextBoxColumn();
            // Binds to Tagesabsenz.s1, whose value CellFormatting casts to Stundenanzeige.
            column1.DataPropertyName = "s1";
            column1.HeaderText = "1.";
            column1.Name = "col_s1";
            // The twelve lesson columns s1–s12 share a fixed width of 28 pixels so one day fits on
            // a line.
            column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column1.Width = 28;
            column1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(column1);

            DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();
            column2.DataPropertyName = "s2";
            column2.HeaderText = "2.";
            column2.Name = "col_s2";
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column2.Width = 28;
            column2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(column2);

            DataGridViewTextBoxColumn column3 = new DataGridViewTextBoxColumn();
            column3.DataPropertyName = "s3";
            column3.HeaderText = "3.";
            column3.Name = "col_s3";
            column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column3.Width = 28;
            column3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(column3);

            DataGridViewTextBoxColumn column4 = new DataGridViewTextBoxColumn();
            column4.DataPropertyName = "s4";
            column4.HeaderText = "4.";
            column4.Name = "col_s4";
            column4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column4.Width = 28;
            column4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(column4);

            DataGridViewTextBoxColumn column5 = new DataGridViewTextBoxColumn();
            column5.DataPropertyName = "s5";
            column5.HeaderText = "5.";
            column5.Name = "col_s5";
            column5.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column5.Width = 28;
            column5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(column5);

            DataGridViewTextBoxColumn column6 = new DataGridViewTextBoxColumn();
            column6.DataPropertyName = "s6";
            column6.HeaderText = "6.";
            column6.Name = "col_s6";
            column6.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column6.Width = 28;
            column6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(column6);

            DataGridViewTextBoxColumn column7 = new DataGridViewTextBoxColumn();
            column7.DataPropertyName = "s7";
            column7.HeaderText = "7.";
            column7.Name = "col_s7";
            column7.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column7.Width = 28;
            column7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(column7);

            DataGridViewTextBoxColumn column8 = new DataGridViewTextBoxColumn();
            column8.DataPropertyName = "s8";
            column8.HeaderText = "8.";
            column8.Name = "col_s8";
            column8.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column8.Width = 28;
            column8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(column8);

            DataGridViewTextBoxColumn column9 = new DataGridViewTextBoxColumn();
            column9.DataPropertyName = "s9";
            column9.HeaderText = "9.";
            column9.Name = "col_s9";
            column9.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column9.Width = 28;
            column9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(column9);

            DataGridViewTextBoxColumn column10 = new DataGridViewTextBoxColumn();
            column10.DataPropertyName = "s10";
            column10.HeaderText = "10.";
            column10.Name = "col_s10";
            column10.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column10.Width = 28;
            column10.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(column10);

            DataGridViewTextBoxColumn column11 = new DataGridViewTextBoxColumn();
            column11.DataPropertyName = "s11";
            column11.HeaderText = "11.";
            column11.Name = "col_s11";
            column11.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column11.Width = 28;
            column11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(column11);

            DataGridViewTextBoxColumn column12 = new DataGridViewTextBoxColumn();
            column12.DataPropertyName = "s12";
            column12.HeaderText = "12.";
            column12.Name = "col_s12";
            column12.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column12.Width = 28;
            column12.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(column12);

            DataGridViewTextBoxColumn column13 = new DataGridViewTextBoxColumn();
            // A fixed 50-pixel column instead of automatic sizing keeps the row width independent
            // of what krank_bis holds.
            column13.DataPropertyName = "krank_bis";
            column13.HeaderText = "krank bis";
            column13.Name = "colbis";
            column13.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column13.Width = 50;
            column13.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(column13);
        }



        /// <summary>
        /// Sets each row's tooltip from its Infos and greys out internally absent days. The lesson
        /// cells are then coloured by their value.
        /// </summary>
        private void dgv_absenzen_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The cell is fetched from the row because ToolTipText belongs to the cell. The event
            // arguments only expose the style and value.
            DataGridViewCell dataGridViewCell = dgv_absenzen.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // Rows whose bound item can't be read as a Tagesabsenz keep the default style. The
            // error is dropped on purpose.
            try
            {
                var tmp = (Tagesabsenz)dgv_absenzen.Rows[e.RowIndex].DataBoundItem;
                // Set on every cell of the row, so hovering over any column of a day shows the
                // same Infos text.
                dataGridViewCell.ToolTipText = tmp.Infos;
                if (tmp.InternAbwesend)
                {
                    e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Italic);
                    e.CellStyle.ForeColor = Color.DarkGray;
                }
            }
            catch (Exception) { }

            // Only lesson cells hold a Stundenanzeige. Other columns must not reach the cast
            // below.
            if (dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s1" |
                dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s2" |
                dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s3" |
                dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s4" |
                dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s5" |
                dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s6" |
                dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s7" |
                dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s8" |
                dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s9" |
                dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s10" |
                dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s11" |
                dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s12")
            {
                // Requires each lesson value to be a non-null Stundenanzeige, since Farbe is read
                // without a check.
                var Stundenwert = (Stundenanzeige)e.Value;

                // Only these four colours are copied. Any other Farbe leaves the grid's default
                // back colour.
                if (Stundenwert.Farbe == Color.White) e.CellStyle.BackColor = Color.White;
                // Color equality also compares how a colour was created. Color.FromArgb(255, 255,
                // 0) is therefore not equal to Color.Yellow and would leave the default back
                // colour.
                if (Stundenwert.Farbe == Color.Yellow) e.CellStyle.BackColor = Color.Yellow;
                if (Stundenwert.Farbe == Color.Red) e.CellStyle.BackColor = Color.Red;
                if (Stundenwert.Farbe == Color.Green) e.CellStyle.BackColor = Color.Green;
            }

        }

        /// <summary>
        /// Binds only Zeitpunkt and Minuten, and both columns size to their content. The name
        /// col_Datum repeats one in the absences grid, which is allowed because names only need to
        /// be unique within a grid.
        /// </summary>
        private void dgv_spaet_Generate_Columns()
        {
            DataGridViewColumn column0 = new DataGridViewTextBoxColumn();
            column0.DataPropertyName = "Zeitpunkt";
            column0.HeaderText = "Datum";
            column0.Name = "col_Datum";
            column0.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv_spaet.Columns.Add(column0);

            DataGridViewColumn column1 = new DataGridViewTextBoxColumn();
            column1.DataPropertyName = "Minuten";
            column1.HeaderText = "Minuten";
            column1.Name = "col_Minuten";
            column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            column1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_spaet.Columns.Add(column1);
        }

        /// <summary>
        /// Three content-sized columns for ab, bis and Resultat, with the last two centred.
        /// </summary>
        private void dgv_san_Generate_Columns()
        {
            DataGridViewColumn column0 = new DataGridViewTextBoxColumn();
            column0.DataPropertyName = "ab";
            column0.HeaderText = "ab";
            column0.Name = "col_ab";
            column0.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv_san.Columns.Add(column0);

            DataGridViewColumn column1 = new DataGridViewTextBoxColumn();
            column1.DataPropertyName = "bis";
            column1.HeaderText = "bis";
            column1.Name = "col_bis";
            column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            column1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_san.Columns.Add(column1);

            DataGridViewColumn column2 = new DataGridViewTextBoxColumn();
            column2.DataPropertyName = "Resultat";
            column2.HeaderText = "Resultat";
            column2.Name = "col_Resultat";
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            column2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_san.Columns.Add(column2);

        }

        /// <summary>
        /// A right click first selects the row under the cursor, so the context menu acts on that
        /// row. A click outside a cell leaves nothing selected.
        /// </summary>
        private void dgv_san_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    var dgv = (DataGridView)sender;
                    // Clearing first means a right click on a header or on empty space leaves
                    // SelectedRows empty, which the edit and delete handlers check for.
                    dgv.ClearSelection();
                    DataGridView.HitTestInfo hti = dgv.HitTest(e.X, e.Y);
                    // When Type is Cell, hti.RowIndex is 0 or more, so a header row is never
                    // selected here.
                    if (hti.Type == DataGridViewHitTestType.Cell)
                        dgv.Rows[hti.RowIndex].Selected = true;
                }
                catch (Exception ex)
                {
                    logger.Error(ex.ToString());
                }

            }
        }

        /// <summary>
        /// Same steps as dgv_san_MouseDown. With MultiSelect off and full-row selection, the row
        /// under the cursor becomes SelectedRows[0] for the cm_spaet handlers.
        /// </summary>
        private void dgv_spaet_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    var dgv = (DataGridView)sender;
                    dgv.ClearSelection();
                    DataGridView.HitTestInfo hti = dgv.HitTest(e.X, e.Y);
                    if (hti.Type == DataGridViewHitTestType.Cell)
                        dgv.Rows[hti.RowIndex].Selected = true;
                }
                catch (Exception ex)
                {
                    logger.Error(ex.ToString());
                }

            }
        }

        /// <summary>
        /// Edits the minutes of the selected late arrival. With no selected row, SelectedRows[0]
        /// throws and the error is only logged.
        /// </summary>
        private void eintragBearbeitenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // The entity is fetched again by id from the current context, because the bound
                // item may belong to a replaced context.
                int id = ((Verspaetung)dgv_spaet.SelectedRows[0].DataBoundItem).Spaet_id;
                Verspaetung tmpVerspaetung = Program.ctx.Verspaetungen.Single(s => s.Spaet_id == id);

                // The entry's current minutes are handed to the dialog's constructor.
                Frm_Minuten_Auswahl mins = new Frm_Minuten_Auswahl(tmpVerspaetung.Minuten);
                int min = mins.Minuten_erfassen();

                // A result of zero or below leaves the entry unchanged and nothing is saved.
                if (min > 0)
                {
                    tmpVerspaetung.Minuten = min;
                    // Must come before context_erneuern, because the changed entity belongs to the
                    // current Program.ctx.
                    Program.ctx.SaveChanges();
                    // The context is renewed after saving, so the student must be re-queried
                    // before rebinding.
                    Program.context_erneuern();

                    Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == Schueler.ASV_id);
                    bs_spaet.DataSource = Schueler.Verspaetungen_des_Schuelers.OrderBy(v => v.Zeitpunkt).ToList();
                    // Only the late-arrival grid is rebound. The absences grid keeps its list
                    // until the next Anzeige_erneuern.
                    bs_spaet.ResetBindings(true);
                }
            }
            catch (Exception ex)
            {
                logger.Fatal("Absenzenanzeige:" + Environment.NewLine + ex.ToString());
            }
        }

        private void eintragLöschenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // These guards make the menu item do nothing on an empty grid or after a right
                // click outside a row.
                if (dgv_spaet.Rows.Count == 0) return;
                if (dgv_spaet.SelectedRows.Count == 0) return;
                if (System.Windows.Forms.DialogResult.Yes ==
                        MessageBox.Show("Verspätung wirklich komplett löschen?",
                                          "Wirklich löschen?",
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                {
                    int id = ((Verspaetung)dgv_spaet.SelectedRows[0].DataBoundItem).Spaet_id;
                    Verspaetung tmpVerspaetung = Program.ctx.Verspaetungen.Single(s => s.Spaet_id == id);
                    // Remove is given the instance from Program.ctx, since the grid's bound item
                    // may be attached to another context.
                    Program.ctx.Verspaetungen.Remove(tmpVerspaetung);
                    Program.ctx.SaveChanges();
                    Program.context_erneuern();

                    Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == Schueler.ASV_id);
                    bs_spaet.DataSource = Schueler.Verspaetungen_des_Schuelers.OrderBy(v => v.Zeitpunkt).ToList();
                    bs_spaet.ResetBindings(true);
                }
            }
            catch (Exception ex)
            {
                logger.Fatal("Absenzenanzeige:" + Environment.NewLine + ex.ToString());
            }
        }

        /// <summary>
        /// The list is reloaded whatever the dialog's outcome, so an entry saved there is shown.
        /// </summary>
        private void eintragErgänzenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Receives the Schueler field as it stood after the last reload.
            Frm_neue_Verspaetung frm_neue_Verspaetung = new Frm_neue_Verspaetung(Schueler);
            frm_neue_Verspaetung.ShowDialog();

            Program.context_erneuern();
            Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == Schueler.ASV_id);
            bs_spaet.DataSource = Schueler.Verspaetungen_des_Schuelers.OrderBy(v => v.Zeitpunkt).ToList();
            bs_spaet.ResetBindings(true);
        }
        /// <summary>
        /// Deletes the selected sick-room visit after confirmation, using the same reload steps as
        /// for late arrivals.
        /// </summary>
        private void eintragLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv_san.Rows.Count == 0) return;
                if (dgv_san.SelectedRows.Count == 0) return;
                if (System.Windows.Forms.DialogResult.Yes ==
                        MessageBox.Show("Sanzimmer-Aufenthalt wirklich komplett löschen?",
                                          "Wirklich löschen?",
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                {
                    int id = ((Sanzimmer)dgv_san.SelectedRows[0].DataBoundItem).San_id;
                    Sanzimmer tmpSanzimmer = Program.ctx.Sanzimmer.Single(s => s.San_id == id);
                    Program.ctx.Sanzimmer.Remove(tmpSanzimmer);
                    Program.ctx.SaveChanges();
                    Program.context_erneuern();

                    Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == Schueler.ASV_id);
                    bs_san.DataSource = Schueler.Sanzimmeraufenthalte_des_Schuelers.OrderBy(v => v.ab).ToList();
                    bs_san.ResetBindings(true);
                }
            }
            catch (Exception ex)
            {
                logger.Fatal("Absenzenanzeige:" + Environment.NewLine + ex.ToString());
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one has no try block. A failing lookup propagates to the
        /// caller.
        /// </summary>
        private void eintragBearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgv_san.Rows.Count == 0) return;
            if (dgv_san.SelectedRows.Count == 0) return;

            // The selected row's id is used to fetch the visit from Program.ctx, so the dialog
            // edits an instance tracked by the context that saves it.
            int id = ((Sanzimmer)dgv_san.SelectedRows[0].DataBoundItem).San_id;
            Sanzimmer tmpSanzimmer = Program.ctx.Sanzimmer.Single(s => s.San_id == id);

            Frm_Sanzimmer_Eintrag fs = new Frm_Sanzimmer_Eintrag(tmpSanzimmer);
            // The list is reloaded only when the dialog reports that it saved.
            if (fs.Anzeigen())
            {
                Program.context_erneuern();

                Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == Schueler.ASV_id);
                bs_san.DataSource = Schueler.Sanzimmeraufenthalte_des_Schuelers.OrderBy(v => v.ab).ToList();
                bs_san.ResetBindings(true);
            }
        }

        private void eintragErgänzenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This overload of Frm_Sanzimmer_Eintrag takes the student and starts a new visit. The
            // edit handler passes an existing Sanzimmer instead.
            Frm_Sanzimmer_Eintrag fs = new Frm_Sanzimmer_Eintrag(Schueler);
            if (fs.Anzeigen())
            {
                Program.context_erneuern();
                Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == Schueler.ASV_id);
                bs_san.DataSource = Schueler.Sanzimmeraufenthalte_des_Schuelers.OrderBy(v => v.ab).ToList();
                bs_san.ResetBindings(true);
            }
        }

        /// <summary>
        /// dgv_absenzen has no ContextMenuStrip assigned, so a right click here only changes the
        /// selection.
        /// </summary>
        private void dgv_absenzen_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    var dgv = (DataGridView)sender;
                    dgv.ClearSelection();
                    DataGridView.HitTestInfo hti = dgv.HitTest(e.X, e.Y);
                    if (hti.Type == DataGridViewHitTestType.Cell)
                        dgv.Rows[hti.RowIndex].Selected = true;
                }
                catch (Exception ex)
                {
                    logger.Error(ex.ToString());
                }

            }
        }

        /// <summary>
        /// A double click on a row stores a new sick note for that day. It covers exactly the
        /// lessons whose cell text is "X", with today as DatumInfo and the logged-in user as
        /// editor.
        /// </summary>
        private void dgv_absenzen_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Tagesabsenz tagesabsenz;
            Schueler schueler;

            try
            {
                var dgv = (DataGridView)sender;
                // A double click on the header gives RowIndex -1. The lookup then throws and the
                // error is only logged.
                tagesabsenz = (Tagesabsenz)dgv.Rows[e.RowIndex].DataBoundItem;
                schueler = tagesabsenz.Schueler;
                // No check for an existing absence on that day, so each double click on the same
                // row adds another Absenz with the same lessons.
                var tmp_absenz = new Absenz();
                tmp_absenz.Art = Absenzenart.fehlt;
                tmp_absenz.Bearbeitet_durch_id = Program.AngemeldeterUser.User_id;
                // Date drops the time part, so DatumInfo is midnight of today in local time.
                tmp_absenz.DatumInfo = DateTime.Now.Date;
                // The row's Datum becomes the day of the absence.
                tmp_absenz.datum_krank = tagesabsenz.Datum;
                // Only the exact text "X" counts, so "x" or " X" gives false. If only s3 and s4
                // show X, the new absence has s3 and s4 true and the other ten false.
                tmp_absenz.s1 = tagesabsenz.s1.Text == "X";
                tmp_absenz.s2 = tagesabsenz.s2.Text == "X";
                tmp_absenz.s3 = tagesabsenz.s3.Text == "X";
                tmp_absenz.s4 = tagesabsenz.s4.Text == "X";
                tmp_absenz.s5 = tagesabsenz.s5.Text == "X";
                tmp_absenz.s6 = tagesabsenz.s6.Text == "X";
                tmp_absenz.s7 = tagesabsenz.s7.Text == "X";
                tmp_absenz.s8 = tagesabsenz.s8.Text == "X";
                tmp_absenz.s9 = tagesabsenz.s9.Text == "X";
                tmp_absenz.s10 = tagesabsenz.s10.Text == "X";
                tmp_absenz.s11 = tagesabsenz.s11.Text == "X";
                tmp_absenz.s12 = tagesabsenz.s12.Text == "X";

                // The student is taken from Program.ctx so the new absence attaches to an entity
                // tracked by the context that saves it.
                tmp_absenz.Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == schueler.ASV_id);
                Program.ctx.Absenzen.Add(tmp_absenz);
                // The grid isn't rebuilt here. The new row appears on the next refresh.
                Program.ctx.SaveChanges();
            }
            catch (Exception ex)
            {
                logger.Error("Absenzenanzeige: " + ex.ToString());
            }
        }

        /// <summary>
        /// components holds the binding sources and context menus. The grids and split containers
        /// are child controls and are disposed through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The toolbar sits on top and splitContainer1 is docked to the bottom, with the absences
        /// grid above and splitContainer2 below, which holds late arrivals on the left and
        /// sick-room visits on the right. The BeginInit and SuspendLayout calls at the start are
        /// matched by EndInit and ResumeLayout at the end, so the properties are applied as one
        /// batch.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_Absenzen_Anzeigen));
            this.bs_Absenzen = new BindingSource(this.components);
            this.splitContainer1 = new SplitContainer();
            this.dgv_absenzen = new DataGridView();
            this.splitContainer2 = new SplitContainer();
            this.dgv_spaet = new DataGridView();
            this.cm_spaet = new ContextMenuStrip(this.components);
            this.eintragErgänzenToolStripMenuItem1 = new ToolStripMenuItem();
            this.eintragBearbeitenToolStripMenuItem1 = new ToolStripMenuItem();
            this.eintragLöschenToolStripMenuItem1 = new ToolStripMenuItem();
            this.bs_spaet = new BindingSource(this.components);
            this.dgv_san = new DataGridView();
            this.cm_san = new ContextMenuStrip(this.components);
            this.eintragErgänzenToolStripMenuItem = new ToolStripMenuItem();
            this.eintragBearbeitenToolStripMenuItem = new ToolStripMenuItem();
            this.eintragLöschenToolStripMenuItem = new ToolStripMenuItem();
            this.bs_san = new BindingSource(this.components);
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            ((ISupportInitialize)(this.bs_Absenzen)).BeginInit();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)(this.dgv_absenzen)).BeginInit();
            ((ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((ISupportInitialize)(this.dgv_spaet)).BeginInit();
            this.cm_spaet.SuspendLayout();
            ((ISupportInitialize)(this.bs_spaet)).BeginInit();
            ((ISupportInitialize)(this.dgv_san)).BeginInit();
            this.cm_san.SuspendLayout();
            ((ISupportInitialize)(this.bs_san)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Bottom;
            this.splitContainer1.Location = new Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.dgv_absenzen);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(731, 606);
            this.splitContainer1.SplitterDistance = 302;
            this.splitContainer1.TabIndex = 2;
            // 
            // dgv_absenzen
            // 
            this.dgv_absenzen.AllowUserToAddRows = false;
            this.dgv_absenzen.AllowUserToDeleteRows = false;
            this.dgv_absenzen.AutoGenerateColumns = false;
            this.dgv_absenzen.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_absenzen.DataSource = this.bs_Absenzen;
            this.dgv_absenzen.Dock = DockStyle.Fill;
            this.dgv_absenzen.Location = new Point(0, 0);
            this.dgv_absenzen.Name = "dgv_absenzen";
            this.dgv_absenzen.ReadOnly = true;
            this.dgv_absenzen.Size = new Size(731, 302);
            this.dgv_absenzen.TabIndex = 1;
            this.dgv_absenzen.CellContentClick += new DataGridViewCellEventHandler(this.dgv_absenzen_CellContentClick);
            this.dgv_absenzen.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv_absenzen_CellDoubleClick);
            this.dgv_absenzen.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgv_absenzen_CellFormatting);
            this.dgv_absenzen.MouseDown += new MouseEventHandler(this.dgv_absenzen_MouseDown);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.dgv_spaet);
            this.splitContainer2.Panel2.Controls.Add(this.dgv_san);
            this.splitContainer2.Size = new Size(731, 300);
            this.splitContainer2.SplitterDistance = 237;
            this.splitContainer2.TabIndex = 0;
            // 
            // dgv_spaet
            // 
            this.dgv_spaet.AllowUserToAddRows = false;
            this.dgv_spaet.AllowUserToDeleteRows = false;
            this.dgv_spaet.AutoGenerateColumns = false;
            this.dgv_spaet.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_spaet.ContextMenuStrip = this.cm_spaet;
            this.dgv_spaet.DataSource = this.bs_spaet;
            this.dgv_spaet.Dock = DockStyle.Fill;
            this.dgv_spaet.Location = new Point(0, 0);
            this.dgv_spaet.MultiSelect = false;
            this.dgv_spaet.Name = "dgv_spaet";
            this.dgv_spaet.ReadOnly = true;
            this.dgv_spaet.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_spaet.Size = new Size(237, 300);
            this.dgv_spaet.TabIndex = 0;
            this.dgv_spaet.MouseDown += new MouseEventHandler(this.dgv_spaet_MouseDown);
            // 
            // cm_spaet
            // 
            this.cm_spaet.Items.AddRange(new ToolStripItem[] {
            this.eintragErgänzenToolStripMenuItem1,
            this.eintragBearbeitenToolStripMenuItem1,
            this.eintragLöschenToolStripMenuItem1});
            this.cm_spaet.Name = "cm_spaet";
            this.cm_spaet.Size = new Size(171, 70);
            this.cm_spaet.Text = "Verspätungen";
            // 
            // eintragErgänzenToolStripMenuItem1
            // 
            this.eintragErgänzenToolStripMenuItem1.Name = "eintragErgänzenToolStripMenuItem1";
            this.eintragErgänzenToolStripMenuItem1.Size = new Size(170, 22);
            this.eintragErgänzenToolStripMenuItem1.Text = "Eintrag ergänzen";
            this.eintragErgänzenToolStripMenuItem1.Click += new EventHandler(this.eintragErgänzenToolStripMenuItem1_Click);
            // 
            // eintragBearbeitenToolStripMenuItem1
            // 
            this.eintragBearbeitenToolStripMenuItem1.Name = "eintragBearbeitenToolStripMenuItem1";
            this.eintragBearbeitenToolStripMenuItem1.Size = new Size(170, 22);
            this.eintragBearbeitenToolStripMenuItem1.Text = "Eintrag bearbeiten";
            this.eintragBearbeitenToolStripMenuItem1.Click += new EventHandler(this.eintragBearbeitenToolStripMenuItem1_Click);
            // 
            // eintragLöschenToolStripMenuItem1
            // 
            this.eintragLöschenToolStripMenuItem1.Name = "eintragLöschenToolStripMenuItem1";
            this.eintragLöschenToolStripMenuItem1.Size = new Size(170, 22);
            this.eintragLöschenToolStripMenuItem1.Text = "Eintrag löschen";
            this.eintragLöschenToolStripMenuItem1.Click += new EventHandler(this.eintragLöschenToolStripMenuItem1_Click);
            // 
            // dgv_san
            // 
            this.dgv_san.AllowUserToAddRows = false;
            this.dgv_san.AllowUserToDeleteRows = false;
            this.dgv_san.AutoGenerateColumns = false;
            this.dgv_san.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_san.ContextMenuStrip = this.cm_san;
            this.dgv_san.DataSource = this.bs_san;
            this.dgv_san.Dock = DockStyle.Fill;
            this.dgv_san.Location = new Point(0, 0);
            this.dgv_san.MultiSelect = false;
            this.dgv_san.Name = "dgv_san";
            this.dgv_san.ReadOnly = true;
            this.dgv_san.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_san.Size = new Size(490, 300);
            this.dgv_san.TabIndex = 0;
            this.dgv_san.MouseDown += new MouseEventHandler(this.dgv_san_MouseDown);
            // 
            // cm_san
            // 
            this.cm_san.Items.AddRange(new ToolStripItem[] {
            this.eintragErgänzenToolStripMenuItem,
            this.eintragBearbeitenToolStripMenuItem,
            this.eintragLöschenToolStripMenuItem});
            this.cm_san.Name = "cm_san";
            this.cm_san.Size = new Size(171, 70);
            this.cm_san.Text = "Sanzimmer";
            // 
            // eintragErgänzenToolStripMenuItem
            // 
            this.eintragErgänzenToolStripMenuItem.Name = "eintragErgänzenToolStripMenuItem";
            this.eintragErgänzenToolStripMenuItem.Size = new Size(170, 22);
            this.eintragErgänzenToolStripMenuItem.Text = "Eintrag ergänzen";
            this.eintragErgänzenToolStripMenuItem.Click += new EventHandler(this.eintragErgänzenToolStripMenuItem_Click);
            // 
            // eintragBearbeitenToolStripMenuItem
            // 
            this.eintragBearbeitenToolStripMenuItem.Name = "eintragBearbeitenToolStripMenuItem";
            this.eintragBearbeitenToolStripMenuItem.Size = new Size(170, 22);
            this.eintragBearbeitenToolStripMenuItem.Text = "Eintrag bearbeiten";
            this.eintragBearbeitenToolStripMenuItem.Click += new EventHandler(this.eintragBearbeitenToolStripMenuItem_Click);
            // 
            // eintragLöschenToolStripMenuItem
            // 
            this.eintragLöschenToolStripMenuItem.Name = "eintragLöschenToolStripMenuItem";
            this.eintragLöschenToolStripMenuItem.Size = new Size(170, 22);
            this.eintragLöschenToolStripMenuItem.Text = "Eintrag löschen";
            this.eintragLöschenToolStripMenuItem.Click += new EventHandler(this.eintragLöschenToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton1});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(731, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(62, 22);
            this.toolStripButton1.Text = "Schließen";
            this.toolStripButton1.Click += new EventHandler(this.btn_close_Click);
            // 
            // Frm_Absenzen_Anzeigen
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new Size(731, 630);
            this.ControlBox = false;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "Frm_Absenzen_Anzeigen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Absenzen anzeigen";
            ((ISupportInitialize)(this.bs_Absenzen)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)(this.dgv_absenzen)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((ISupportInitialize)(this.dgv_spaet)).EndInit();
            this.cm_spaet.ResumeLayout(false);
            ((ISupportInitialize)(this.bs_spaet)).EndInit();
            ((ISupportInitialize)(this.dgv_san)).EndInit();
            this.cm_san.ResumeLayout(false);
            ((ISupportInitialize)(this.bs_san)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
