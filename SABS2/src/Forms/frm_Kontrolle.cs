/*
 * Builds a window for checking the pupils who are absent on one day (Datum) with at least one
 * lesson still marked red, and for recording the calls made about them. Anzeigen loads those
 * pupils from Program.ctx into the left-hand list. Selecting a row makes
 * dgv_Schueler_SelectionChanged fill today's lessons, the day's absences, addresses, contacts, a
 * month count of missed days, earlier absent days and the day's research entries. The three call
 * buttons each save a Nachforschung through Program.ctx, two of them together with an Attest
 * absence for Datum, and then call Anzeigen again. Each grid gets its columns in the constructor
 * before any data is bound, and several formatting and click handlers find those columns by the
 * Name given there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;
using SABS2.Properties;
using VELNELIA_Tools;

namespace SABS2.Forms
{
    public partial class frm_Kontrolle : Form
    {
        /// <summary>
        /// Holds only the selected pupil's Tagesabsenz for the form's day.
        /// </summary>
        private List<Tagesabsenz> ergebnisliste = new List<Tagesabsenz>();
        /// <summary>
        /// The absences recorded for the selected pupil on the form's day, ordered by DatumInfo.
        /// bs_detail binds to this list, and it is replaced each time the selection changes.
        /// </summary>
        private List<Absenz> detailliste = new List<Absenz>();
        /// <summary>
        /// The day under check, as given to the constructor. Anzeigen and the absences written by
        /// the buttons use the value as it is, while the selection handler and the research filter
        /// use only its Date part.
        /// </summary>
        private DateTime Datum;
        /// <summary>
        /// tagesliste holds the filtered pupils, and tagesliste2 the same rows sorted for display.
        /// </summary>
        private List<Tagesabsenz> tagesliste = new List<Tagesabsenz>();
        /// <summary>
        /// bs_absenzen is bound to this list, so the Tagesabsenz that the handlers below read from
        /// bs_absenzen.Current comes from it.
        /// </summary>
        private List<Tagesabsenz> tagesliste2 = new List<Tagesabsenz>();

        /// <summary>
        /// Takes the day to check. The pupil list is already loaded when the constructor returns,
        /// because Anzeigen runs at its end.
        /// </summary>
        public frm_Kontrolle(DateTime _Datum)
        {
            // Stored before anything else because Anzeigen, called at the end of the constructor,
            // filters by it.
            Datum = _Datum;
            // Creates the grids, binding sources and buttons and wires their event handlers. The
            // column methods below add columns to these grids, so they must run after it.
            InitializeComponent();

            // Each of the six calls fills a different grid, so their order among themselves does
            // not matter.
            DGV_Absenzen_Generate_Columns();
            DGV_Schueler_Generate_Columns();
            dgv_Details_Generate_Columns();
            DGV_letzte_Absenzen_Generate_Columns();
            DGV_Kontakte_Generate_Columns();
            DGV_Nachforschung_Generate_Columns();
            // The address grid relies on generated columns, which take the property names für,
            // PLZ, Ort and Strasse of the projected objects.
            dgv_Adressen.AutoGenerateColumns = true;
            // The contact grid gets its named columns from DGV_Kontakte_Generate_Columns. The
            // click handler depends on the names col_Art and col_Wert given there.
            dgv_Kontakte.AutoGenerateColumns = true;
            // Binds the single-row day grid before the first selection fills it.
            bs_ergebnis.DataSource = ergebnisliste;
            // The columns must exist before Anzeigen binds data, because the grids do not generate
            // columns of their own.
            Anzeigen();
        }

        /// <summary>
        /// Handler for a database alert. It calls Anzeigen through Invoke, so the grids are rebuilt
        /// on the UI thread even when the alert is raised on another thread.
        /// </summary>
        private void TriggerRecipient_Alert(object sender, Devart.Data.PostgreSql.PgSqlAlerterAlertEventArgs e)
        {
            // Invoke waits until Anzeigen has finished on the UI thread, so the thread that raised
            // the alert is held for the whole reload.
            this.Invoke(new Action(() => { Anzeigen(); }));
        }

        /// <summary>
        /// Rebuilds the left-hand list for Datum. It runs at the end of the constructor, from the
        /// alert handler and after each call button has saved, so the list reflects what was just
        /// written.
        /// </summary>
        private void Anzeigen()
        {
            {
                // Selects pupils who have any absence whose datum_krank equals Datum exactly. Any
                // time-of-day part in Datum takes part in that comparison.
                var schueler_mit_Absenz = Program.ctx.Schuelers.Where(s => s.Absenzen_des_Schuelers.Any(a => a.datum_krank == Datum)).ToList();
                // tagesliste is emptied first so that a reload does not keep pupils from the
                // previous run.
                tagesliste.Clear();
                foreach (Schueler s in schueler_mit_Absenz)
                {
                    // GetTagesabsenz builds the day view with the lesson entries s1 to s12, whose
                    // Farbe the filter below tests.
                    tagesliste.Add(s.GetTagesabsenz(Datum));
                }
                // Keeps only pupils with at least one lesson (s1 to s12) coloured red. The
                // non-short-circuit | evaluates all twelve lessons, so every one of s1 to s12 must
                // be non-null.
                tagesliste = (from t in tagesliste where t.s1.Farbe == Color.Red | t.s2.Farbe == Color.Red | t.s3.Farbe == Color.Red | t.s4.Farbe == Color.Red | t.s5.Farbe == Color.Red | t.s6.Farbe == Color.Red | t.s7.Farbe == Color.Red | t.s8.Farbe == Color.Red | t.s9.Farbe == Color.Red | t.s10.Farbe == Color.Red | t.s11.Farbe == Color.Red | t.s12.Farbe == Color.Red select t).ToList();
                // Sorts by one concatenated string, not by separate keys. For example, JGS "10"
                // with class "a" gives "10a…", which sorts before "9b…" because the strings are
                // compared character by character.
                tagesliste2 = (from t in tagesliste orderby t.JGS + t.Klasse + t.Schueler.Nachname + t.Schueler.Vorname select t).ToList();
                // Mono's grid moves to the old position while binding; keep it inside the new list.
                bs_absenzen.Position = Math.Min(bs_absenzen.Position, tagesliste2.Count - 1);
                // The position is clamped before the new list is bound. For example, with row 5
                // selected and 3 pupils in the new list, the position becomes 2.
                bs_absenzen.DataSource = tagesliste2;
                // List<T> raises no change events of its own, so ResetBindings(true) is what makes
                // dgv_Schueler reread all rows. Passing true also tells it that the item shape may
                // have changed.
                bs_absenzen.ResetBindings(true);
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Adds the three columns of the research grid: time, recorder and info text. The grid
        /// shows the Nachforschung objects filtered in dgv_Schueler_SelectionChanged.
        /// </summary>
        private void DGV_Nachforschung_Generate_Columns()
        {
            DataGridViewColumn col_Zeitpunkt;
            col_Zeitpunkt = new DataGridViewTextBoxColumn();
            // Zeitpunkt holds a date and a time, and the column shows both in the grid's default
            // format for DateTime values.
            col_Zeitpunkt.DataPropertyName = "Zeitpunkt";
            col_Zeitpunkt.HeaderText = "Zeitpunkt";
            col_Zeitpunkt.Name = "col_Zeitpunkt";
            col_Zeitpunkt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_Zeitpunkt.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv_Nachforschung.Columns.Add(col_Zeitpunkt);

            DataGridViewColumn col_Erfass;
            col_Erfass = new DataGridViewTextBoxColumn();
            col_Erfass.DataPropertyName = "Erfasser_id";
            col_Erfass.HeaderText = "Erfasst durch";
            // dgv_Nachforschung_CellFormatting looks for the Name col_Erfasst, not the variable
            // name, to replace the bound user id with a user name. The two strings must stay the
            // same.
            col_Erfass.Name = "col_Erfasst";
            col_Erfass.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_Erfass.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv_Nachforschung.Columns.Add(col_Erfass);

            DataGridViewColumn col_Info;
            col_Info = new DataGridViewTextBoxColumn();
            // Info holds the fixed call text, followed by any text typed into txt_info when the
            // entry was saved.
            col_Info.DataPropertyName = "Info";
            col_Info.HeaderText = "Info";
            col_Info.Name = "col_Info";
            col_Info.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // Fill gives the info text whatever width the two AllCells columns leave in the
            // 520-pixel grid.
            col_Info.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgv_Nachforschung.Columns.Add(col_Info);
        }

        /// <summary>
        /// Builds the twelve lesson columns of the single-row day grid, bound to s1 to s12 of the
        /// Tagesabsenz in ergebnisliste. At 30 pixels each they take 360 of the grid's 365 pixels,
        /// and row headers are hidden.
        /// </summary>
        private void DGV_Absenzen_Generate_Columns()
        {

            DataGridViewColumn col_s1 = new DataGridViewTextBoxColumn();
            col_s1.DataPropertyName = "s1";
            col_s1.HeaderText = "1.";
            // dgv_absenzen_CellFormatting recognises the lesson columns by the names col_s1 to
            // col_s12 set here, so a renamed column would lose its colour.
            col_s1.Name = "col_s1";
            col_s1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // AutoSizeMode None keeps the fixed width of 30 pixels. An automatic mode would size
            // the column from its content instead.
            col_s1.Width = 30;
            col_s1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(col_s1);

            DataGridViewColumn col_s2 = new DataGridViewTextBoxColumn();
            col_s2.DataPropertyName = "s2";
            col_s2.HeaderText = "2.";
            col_s2.Name = "col_s2";
            col_s2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s2.Width = 30;
            col_s2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(col_s2);

            DataGridViewColumn col_s3 = new DataGridViewTextBoxColumn();
            col_s3.DataPropertyName = "s3";
            col_s3.HeaderText = "3.";
            col_s3.Name = "col_s3";
            col_s3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s3.Width = 30;
            col_s3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(col_s3);

            DataGridViewColumn col_s4 = new DataGridViewTextBoxColumn();
            col_s4.DataPropertyName = "s4";
            col_s4.HeaderText = "4.";
            col_s4.Name = "col_s4";
            col_s4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s4.Width = 30;
            col_s4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(col_s4);

            DataGridViewColumn col_s5 = new DataGridViewTextBoxColumn();
            col_s5.DataPropertyName = "s5";
            col_s5.HeaderText = "5.";
            col_s5.Name = "col_s5";
            col_s5.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s5.Width = 30;
            col_s5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(col_s5);
            DataGridViewColumn col_s6 = new DataGridViewTextBoxColumn();
            col_s6.DataPropertyName = "s6";
            col_s6.HeaderText = "6.";
            col_s6.Name = "col_s6";
            col_s6.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s6.Width = 30;
            col_s6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(col_s6);

            DataGridViewColumn col_s7 = new DataGridViewTextBoxColumn();
            col_s7.DataPropertyName = "s7";
            col_s7.HeaderText = "7.";
            col_s7.Name = "col_s7";
            col_s7.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s7.Width = 30;
            col_s7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(col_s7);

            DataGridViewColumn col_s8 = new DataGridViewTextBoxColumn();
            col_s8.DataPropertyName = "s8";
            col_s8.HeaderText = "8.";
            col_s8.Name = "col_s8";
            col_s8.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s8.Width = 30;
            col_s8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(col_s8);
            DataGridViewColumn col_s9 = new DataGridViewTextBoxColumn();
            col_s9.DataPropertyName = "s9";
            col_s9.HeaderText = "9.";
            col_s9.Name = "col_s9";
            col_s9.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s9.Width = 30;
            col_s9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(col_s9);
            DataGridViewColumn col_s10 = new DataGridViewTextBoxColumn();
            col_s10.DataPropertyName = "s10";
            col_s10.HeaderText = "10.";
            col_s10.Name = "col_s10";
            col_s10.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s10.Width = 30;
            col_s10.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(col_s10);
            DataGridViewColumn col_s11 = new DataGridViewTextBoxColumn();
            col_s11.DataPropertyName = "s11";
            col_s11.HeaderText = "11.";
            col_s11.Name = "col_s11";
            col_s11.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s11.Width = 30;
            col_s11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(col_s11);
            DataGridViewColumn col_s12 = new DataGridViewTextBoxColumn();
            col_s12.DataPropertyName = "s12";
            col_s12.HeaderText = "12.";
            col_s12.Name = "col_s12";
            col_s12.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s12.Width = 30;
            col_s12.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(col_s12);
        }

        /// <summary>
        /// Builds the columns of the grid of earlier absent days: a "..." button, the date, the
        /// twelve lessons at 28 pixels each and the krank_bis value. The twelve lessons together
        /// take 336 pixels of the 520-pixel grid.
        /// </summary>
        private void DGV_letzte_Absenzen_Generate_Columns()
        {
            // The button column has no DataPropertyName. UseColumnTextForButtonValue shows "..."
            // in every row, and dgv_letzte_Absenzen_CellContentClick recognises the column by its
            // type.
            DataGridViewButtonColumn col_Details = new DataGridViewButtonColumn();
            col_Details.HeaderText = "";
            col_Details.Name = "Details";
            col_Details.Text = "...";
            col_Details.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            col_Details.UseColumnTextForButtonValue = true;
            dgv_letzte_Absenzen.Columns.Add(col_Details);

            DataGridViewColumn col_Datum = new DataGridViewTextBoxColumn();
            // Datum here is the property of each listed Tagesabsenz. It is also the key by which
            // the list is sorted, newest first.
            col_Datum.DataPropertyName = "Datum";
            col_Datum.HeaderText = "Datum";
            col_Datum.Name = "col_Datum";
            col_Datum.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv_letzte_Absenzen.Columns.Add(col_Datum);

            DataGridViewColumn col_s1 = new DataGridViewTextBoxColumn();
            col_s1.DataPropertyName = "s1";
            col_s1.HeaderText = "1.";
            col_s1.Name = "col_s1";
            col_s1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s1.Width = 28;
            col_s1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_letzte_Absenzen.Columns.Add(col_s1);

            DataGridViewColumn col_s2 = new DataGridViewTextBoxColumn();
            col_s2.DataPropertyName = "s2";
            col_s2.HeaderText = "2.";
            col_s2.Name = "col_s2";
            col_s2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s2.Width = 28;
            col_s2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_letzte_Absenzen.Columns.Add(col_s2);

            DataGridViewColumn col_s3 = new DataGridViewTextBoxColumn();
            col_s3.DataPropertyName = "s3";
            col_s3.HeaderText = "3.";
            col_s3.Name = "col_s3";
            col_s3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s3.Width = 28;
            col_s3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_letzte_Absenzen.Columns.Add(col_s3);

            DataGridViewColumn col_s4 = new DataGridViewTextBoxColumn();
            col_s4.DataPropertyName = "s4";
            col_s4.HeaderText = "4.";
            col_s4.Name = "col_s4";
            col_s4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s4.Width = 28;
            col_s4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_letzte_Absenzen.Columns.Add(col_s4);

            DataGridViewColumn col_s5 = new DataGridViewTextBoxColumn();
            col_s5.DataPropertyName = "s5";
            col_s5.HeaderText = "5.";
            col_s5.Name = "col_s5";
            col_s5.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s5.Width = 28;
            col_s5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_letzte_Absenzen.Columns.Add(col_s5);
            DataGridViewColumn col_s6 = new DataGridViewTextBoxColumn();
            col_s6.DataPropertyName = "s6";
            col_s6.HeaderText = "6.";
            col_s6.Name = "col_s6";
            col_s6.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s6.Width = 28;
            col_s6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_letzte_Absenzen.Columns.Add(col_s6);

            DataGridViewColumn col_s7 = new DataGridViewTextBoxColumn();
            col_s7.DataPropertyName = "s7";
            col_s7.HeaderText = "7.";
            col_s7.Name = "col_s7";
            col_s7.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s7.Width = 28;
            col_s7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_letzte_Absenzen.Columns.Add(col_s7);

            DataGridViewColumn col_s8 = new DataGridViewTextBoxColumn();
            col_s8.DataPropertyName = "s8";
            col_s8.HeaderText = "8.";
            col_s8.Name = "col_s8";
            col_s8.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s8.Width = 28;
            col_s8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_letzte_Absenzen.Columns.Add(col_s8);
            DataGridViewColumn col_s9 = new DataGridViewTextBoxColumn();
            col_s9.DataPropertyName = "s9";
            col_s9.HeaderText = "9.";
            col_s9.Name = "col_s9";
            col_s9.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s9.Width = 28;
            col_s9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_letzte_Absenzen.Columns.Add(col_s9);
            DataGridViewColumn col_s10 = new DataGridViewTextBoxColumn();
            col_s10.DataPropertyName = "s10";
            col_s10.HeaderText = "10.";
            col_s10.Name = "col_s10";
            col_s10.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s10.Width = 28;
            col_s10.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_letzte_Absenzen.Columns.Add(col_s10);
            DataGridViewColumn col_s11 = new DataGridViewTextBoxColumn();
            col_s11.DataPropertyName = "s11";
            col_s11.HeaderText = "11.";
            col_s11.Name = "col_s11";
            col_s11.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s11.Width = 28;
            col_s11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_letzte_Absenzen.Columns.Add(col_s11);
            DataGridViewColumn col_s12 = new DataGridViewTextBoxColumn();
            col_s12.DataPropertyName = "s12";
            col_s12.HeaderText = "12.";
            col_s12.Name = "col_s12";
            col_s12.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s12.Width = 28;
            col_s12.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_letzte_Absenzen.Columns.Add(col_s12);
            // The name colbis is not among col_s1 to col_s12, so the formatting handler gives this
            // column only a tooltip and no background.
            DataGridViewColumn col_bis = new DataGridViewTextBoxColumn();
            col_bis.DataPropertyName = "krank_bis";
            col_bis.HeaderText = "krank bis";
            col_bis.Name = "colbis";
            col_bis.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_bis.Width = 50;
            col_bis.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_letzte_Absenzen.Columns.Add(col_bis);
        }

        /// <summary>
        /// Raised for each cell as it is painted. The cast of the bound item requires every row of
        /// this grid to hold a Tagesabsenz.
        /// </summary>
        private void dgv_letzte_Absenzen_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewRow row = dgv_letzte_Absenzen.Rows[e.RowIndex];
            DataGridViewCell cell = row.Cells[e.ColumnIndex];
            // Every cell in the row shows the Tagesabsenz Infos text as its tooltip.
            cell.ToolTipText = ((Tagesabsenz)row.DataBoundItem).Infos;
            // In the lesson columns the bound value is a Stundenanzeige. Its Farbe sets the cell
            // background.
            if (dgv_letzte_Absenzen.Columns[e.ColumnIndex].Name == "col_s1" | dgv_letzte_Absenzen.Columns[e.ColumnIndex].Name == "col_s2" | dgv_letzte_Absenzen.Columns[e.ColumnIndex].Name == "col_s3" | dgv_letzte_Absenzen.Columns[e.ColumnIndex].Name == "col_s4" | dgv_letzte_Absenzen.Columns[e.ColumnIndex].Name == "col_s5" | dgv_letzte_Absenzen.Columns[e.ColumnIndex].Name == "col_s6" | dgv_letzte_Absenzen.Columns[e.ColumnIndex].Name == "col_s7" | dgv_letzte_Absenzen.Columns[e.ColumnIndex].Name == "col_s8" | dgv_letzte_Absenzen.Columns[e.ColumnIndex].Name == "col_s9" | dgv_letzte_Absenzen.Columns[e.ColumnIndex].Name == "col_s10" | dgv_letzte_Absenzen.Columns[e.ColumnIndex].Name == "col_s11" | dgv_letzte_Absenzen.Columns[e.ColumnIndex].Name == "col_s12")
            {
                // In these columns each value must be a Stundenanzeige. A null value would fail at
                // the Farbe checks below.
                Stundenanzeige v = (Stundenanzeige)e.Value;
                // Only white, yellow, red and green are mapped. Any other Farbe leaves the default
                // background.
                if (v.Farbe == Color.White) { e.CellStyle.BackColor = Color.White; }
                if (v.Farbe == Color.Yellow) { e.CellStyle.BackColor = Color.Yellow; }
                if (v.Farbe == Color.Red) { e.CellStyle.BackColor = Color.Red; }
                if (v.Farbe == Color.Green) { e.CellStyle.BackColor = Color.Green; }
            }
        }

        /// <summary>
        /// Builds the two columns of the left-hand pupil list. The variable col_Jgs is bound to
        /// Klasse, and the JGS value is used only in the sort order in Anzeigen.
        /// </summary>
        private void DGV_Schueler_Generate_Columns()
        {
            DataGridViewColumn col_Jgs;
            col_Jgs = new DataGridViewTextBoxColumn();
            col_Jgs.DataPropertyName = "Klasse";
            col_Jgs.HeaderText = "Klasse";
            col_Jgs.Name = "col_Klasse";
            col_Jgs.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_Jgs.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv_Schueler.Columns.Add(col_Jgs);

            DataGridViewColumn col_Schueler;
            col_Schueler = new DataGridViewTextBoxColumn();
            // The value is the Schueler object of the Tagesabsenz, and the cell shows the text the
            // grid gets by converting that object to a string.
            col_Schueler.DataPropertyName = "Schueler";
            col_Schueler.HeaderText = "Schüler";
            col_Schueler.Name = "col_Schueler";
            col_Schueler.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgv_Schueler.Columns.Add(col_Schueler);
        }

        /// <summary>
        /// Builds the columns of the grid that lists each absence recorded for the day: kind, end
        /// date, remark, the twelve lessons, exemption start, info, recording time and user.
        /// dgv_Details_CellFormatting turns the lesson bools into coloured "X" cells and the user
        /// id into a name.
        /// </summary>
        private void dgv_Details_Generate_Columns()
        {
            DataGridViewColumn col_Art;
            col_Art = new DataGridViewTextBoxColumn();
            col_Art.DataPropertyName = "Art";
            col_Art.HeaderText = "Art";
            col_Art.Name = "col_Art";
            col_Art.Width = 80;
            col_Art.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_Details.Columns.Add(col_Art);

            DataGridViewColumn col_bis;
            col_bis = new DataGridViewTextBoxColumn();
            // This grid reads datum_bis from each Absenz. The grid of earlier days binds krank_bis
            // on Tagesabsenz instead.
            col_bis.DataPropertyName = "datum_bis";
            col_bis.HeaderText = "krank bis";
            col_bis.Name = "col_bis";
            col_bis.Width = 80;
            col_bis.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_Details.Columns.Add(col_bis);

            DataGridViewColumn col_Bem;
            col_Bem = new DataGridViewTextBoxColumn();
            col_Bem.DataPropertyName = "Bemerkung";
            col_Bem.HeaderText = "Bemerkung";
            col_Bem.Name = "col_Bem";
            col_Bem.Width = 130;
            col_Bem.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_Details.Columns.Add(col_Bem);

            DataGridViewColumn col_s1;
            col_s1 = new DataGridViewTextBoxColumn();
            col_s1.DataPropertyName = "s1";
            col_s1.HeaderText = "1.";
            // The names col_s1 to col_s12 are what dgv_Details_CellFormatting matches before it
            // casts the value to bool.
            col_s1.Name = "col_s1";
            col_s1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_s1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s1.Width = 30;
            dgv_Details.Columns.Add(col_s1);

            DataGridViewColumn col_s2;
            col_s2 = new DataGridViewTextBoxColumn();
            col_s2.DataPropertyName = "s2";
            col_s2.HeaderText = "2.";
            col_s2.Name = "col_s2";
            col_s2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_s2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s2.Width = 30;
            dgv_Details.Columns.Add(col_s2);

            DataGridViewColumn col_s3;
            col_s3 = new DataGridViewTextBoxColumn();
            col_s3.DataPropertyName = "s3";
            col_s3.HeaderText = "3.";
            col_s3.Name = "col_s3";
            col_s3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_s3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s3.Width = 30;
            dgv_Details.Columns.Add(col_s3);

            DataGridViewColumn col_s4;
            col_s4 = new DataGridViewTextBoxColumn();
            col_s4.DataPropertyName = "s4";
            col_s4.HeaderText = "4.";
            col_s4.Name = "col_s4";
            col_s4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_s4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s4.Width = 30;
            dgv_Details.Columns.Add(col_s4);

            DataGridViewColumn col_s5;
            col_s5 = new DataGridViewTextBoxColumn();
            col_s5.DataPropertyName = "s5";
            col_s5.HeaderText = "5.";
            col_s5.Name = "col_s5";
            col_s5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_s5.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s5.Width = 30;
            dgv_Details.Columns.Add(col_s5);
            DataGridViewColumn col_s6;
            col_s6 = new DataGridViewTextBoxColumn();
            col_s6.DataPropertyName = "s6";
            col_s6.HeaderText = "6.";
            col_s6.Name = "col_s6";
            col_s6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_s6.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s6.Width = 30;
            dgv_Details.Columns.Add(col_s6);

            DataGridViewColumn col_s7;
            col_s7 = new DataGridViewTextBoxColumn();
            col_s7.DataPropertyName = "s7";
            col_s7.HeaderText = "7.";
            col_s7.Name = "col_s7";
            col_s7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_s7.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s7.Width = 30;
            dgv_Details.Columns.Add(col_s7);

            DataGridViewColumn col_s8;
            col_s8 = new DataGridViewTextBoxColumn();
            col_s8.DataPropertyName = "s8";
            col_s8.HeaderText = "8.";
            col_s8.Name = "col_s8";
            col_s8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_s8.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s8.Width = 30;
            dgv_Details.Columns.Add(col_s8);
            DataGridViewColumn col_s9;
            col_s9 = new DataGridViewTextBoxColumn();
            col_s9.DataPropertyName = "s9";
            col_s9.HeaderText = "9.";
            col_s9.Name = "col_s9";
            col_s9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_s9.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s9.Width = 30;
            dgv_Details.Columns.Add(col_s9);
            DataGridViewColumn col_s10;
            col_s10 = new DataGridViewTextBoxColumn();
            col_s10.DataPropertyName = "s10";
            col_s10.HeaderText = "10.";
            col_s10.Name = "col_s10";
            col_s10.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_s10.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s10.Width = 30;
            dgv_Details.Columns.Add(col_s10);
            DataGridViewColumn col_s11;
            col_s11 = new DataGridViewTextBoxColumn();
            col_s11.DataPropertyName = "s11";
            col_s11.HeaderText = "11.";
            col_s11.Name = "col_s11";
            col_s11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_s11.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s11.Width = 30;
            dgv_Details.Columns.Add(col_s11);
            DataGridViewColumn col_s12;
            col_s12 = new DataGridViewTextBoxColumn();
            col_s12.DataPropertyName = "s12";
            col_s12.HeaderText = "12.";
            col_s12.Name = "col_s12";
            col_s12.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_s12.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col_s12.Width = 30;
            dgv_Details.Columns.Add(col_s12);

            DataGridViewColumn col_befAb;
            col_befAb = new DataGridViewTextBoxColumn();
            col_befAb.DataPropertyName = "befreit_Ab";
            col_befAb.HeaderText = "befreit ab";
            col_befAb.Name = "col_befAb";
            col_befAb.Width = 60;
            col_befAb.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_Details.Columns.Add(col_befAb);

            DataGridViewColumn col_info;
            col_info = new DataGridViewTextBoxColumn();
            col_info.DataPropertyName = "Info";
            col_info.HeaderText = "Info";
            col_info.Name = "col_info";
            col_info.Width = 60;
            col_info.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_Details.Columns.Add(col_info);

            DataGridViewColumn col_DatumInfo;
            col_DatumInfo = new DataGridViewTextBoxColumn();
            // DatumInfo is also the key by which detailliste is sorted. No width is set, so the
            // column keeps the default width.
            col_DatumInfo.DataPropertyName = "DatumInfo";
            col_DatumInfo.HeaderText = "Datum-Info";
            col_DatumInfo.Name = "col_Datinfo";
            col_DatumInfo.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_Details.Columns.Add(col_DatumInfo);

            DataGridViewColumn col_UserInfo;
            col_UserInfo = new DataGridViewTextBoxColumn();
            col_UserInfo.DataPropertyName = "Bearbeitet_durch_id";
            // Binds the numeric id of the user who edited the absence. dgv_Details_CellFormatting
            // finds this column by the name col_UserInfo and shows the user name instead.
            col_UserInfo.HeaderText = "Benutzer";
            col_UserInfo.Name = "col_UserInfo";
            col_UserInfo.Width = 60;
            col_UserInfo.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_Details.Columns.Add(col_UserInfo);
        }

        /// <summary>
        /// Formats the single-row grid of today's lessons. Every cell, lesson or not, gets the
        /// Infos text of the bound Tagesabsenz as its tooltip.
        /// </summary>
        private void dgv_absenzen_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewRow row = dgv_absenzen.Rows[e.RowIndex];
            DataGridViewCell cell = row.Cells[e.ColumnIndex];
            cell.ToolTipText = ((Tagesabsenz)row.DataBoundItem).Infos;

            // Same rule as for the grid of earlier absences. The lesson cells take the background
            // of their Stundenanzeige.
            if (dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s1" | dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s2" | dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s3" | dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s4" | dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s5" | dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s6" | dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s7" | dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s8" | dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s9" | dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s10" | dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s11" | dgv_absenzen.Columns[e.ColumnIndex].Name == "col_s12")
            {
                // The cast requires a non-null Stundenanzeige in every lesson column of the
                // Tagesabsenz built in dgv_Schueler_SelectionChanged.
                Stundenanzeige v = (Stundenanzeige)e.Value;
                if (v.Farbe == Color.White) { e.CellStyle.BackColor = Color.White; }
                if (v.Farbe == Color.Yellow) { e.CellStyle.BackColor = Color.Yellow; }
                if (v.Farbe == Color.Red) { e.CellStyle.BackColor = Color.Red; }
                if (v.Farbe == Color.Green) { e.CellStyle.BackColor = Color.Green; }
            }
        }

        /// <summary>
        /// Formats the grid of the day's individual absences. Lesson columns get a background by
        /// kind of absence and a text mark, and the user column gets a name.
        /// </summary>
        private void dgv_Details_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Applies only to the twelve lesson columns, whose bound values are bools.
            if (dgv_Details.Columns[e.ColumnIndex].Name == "col_s1" | dgv_Details.Columns[e.ColumnIndex].Name == "col_s2" | dgv_Details.Columns[e.ColumnIndex].Name == "col_s3" | dgv_Details.Columns[e.ColumnIndex].Name == "col_s4" | dgv_Details.Columns[e.ColumnIndex].Name == "col_s5" | dgv_Details.Columns[e.ColumnIndex].Name == "col_s6" | dgv_Details.Columns[e.ColumnIndex].Name == "col_s7" | dgv_Details.Columns[e.ColumnIndex].Name == "col_s8" | dgv_Details.Columns[e.ColumnIndex].Name == "col_s9" | dgv_Details.Columns[e.ColumnIndex].Name == "col_s10" | dgv_Details.Columns[e.ColumnIndex].Name == "col_s11" | dgv_Details.Columns[e.ColumnIndex].Name == "col_s12")
            {
                // The colour depends on the kind of the whole absence, so all marked lessons in
                // one row share a colour.
                Absenz d = (Absenz)dgv_Details.Rows[e.RowIndex].DataBoundItem;
                // Because | binds more tightly than &&, this reads as (Attest or
                // Attest_nicht_beigebracht or Info_ohne_Attest) and lesson marked. An unmarked
                // lesson of these kinds stays uncoloured.
                if (d.Art == Absenzenart.Attest | d.Art == Absenzenart.Attest_nicht_beigebracht | d.Art == Absenzenart.Info_ohne_Attest && (bool) e.Value)
                {
                    e.CellStyle.BackColor = Color.Yellow;
                }

                // Art holds one value, so at most one of the three colour checks applies. Kinds
                // that are not listed keep the default background, even for marked lessons.
                if (d.Art == Absenzenart.fehlt && (bool)e.Value)
                {
                    e.CellStyle.BackColor = Color.Red;
                }

                if (d.Art == Absenzenart.Anruf_getätigt_alles_OK && (bool)e.Value)
                {
                    e.CellStyle.BackColor = Color.Green;
                }
                // Colouring has to come first, because the checks above read e.Value as a bool.
                // After this line the cell shows "X" for a lesson that was marked and nothing
                // otherwise.
                if ((bool) e.Value) { e.Value = "X"; } else { e.Value = ""; }
            }
            // Checked outside the lesson block, because col_UserInfo is not a lesson column. The
            // (int) cast requires the bound id to be a boxed int.
            if (dgv_Details.Columns[e.ColumnIndex].Name == "col_UserInfo")
            {
                string s = "unbekannt";
                // Shows the user name instead of the id. Single requires exactly one user with
                // this id and throws otherwise, so "unbekannt" is always replaced.
                s = Program.ctx.Users.Single(u => u.User_id == (int)e.Value).Username;
                // Setting e.Value changes only the displayed text. Bearbeitet_durch_id on the
                // Absenz keeps the id.
                e.Value = s;
            }
        }
        private void bs_absenzen_PositionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles a click on the "..." button of a contact row. The row cells are found by the
        /// names col_Art and col_Wert given in DGV_Kontakte_Generate_Columns.
        /// </summary>
        private void dgv_Kontakte_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView gv = (DataGridView)sender;
            // Reacts only to the "..." button column, and only on real rows. A header click gives
            // a row index of -1.
            if (gv.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
            {
                // The row index is at least 0 here, so this is a data row and not the header.
                DataGridViewRow row = gv.Rows[e.RowIndex];
                // Dispatch depends on the display text in the Art column: "E-Mail" opens mail, and
                // "Telefon" or "Handy" dials. Any other type does nothing.
                if (row.Cells["col_Art"].Value.ToString() == "E-Mail") { KommTools.MailTo(row.Cells["col_Wert"].Value.ToString()); }
                // The text compared here is the display name from Program.GlobalData.KomTyp, set
                // in the contact projection, not the stored code. Telefon and Handy both pass the
                // Wert value to the same dialling call.
                if (row.Cells["col_Art"].Value.ToString() == "Telefon") { KommTools.Wahlhilfe_waehlen(row.Cells["col_Wert"].Value.ToString()); }
                if (row.Cells["col_Art"].Value.ToString() == "Handy") { KommTools.Wahlhilfe_waehlen(row.Cells["col_Wert"].Value.ToString()); }

            }
        }

        /// <summary>
        /// Clearing the selection on every change keeps the day grid free of highlighted rows.
        /// </summary>
        private void dgv_absenzen_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            dgv.ClearSelection();
        }

        /// <summary>
        /// Fills the month grid of missed days. Row 1 holds the month numbers and row 2 the count
        /// for each month, in school-year order from September to August.
        /// </summary>
        private void Fehltagestatistik_anzeigen(Schueler s)
        {
            // Does nothing when no pupil is selected in the list.
            if (bs_absenzen.Current != null)
            {
                // The labels below show a[i] under month i + 1: a[8] appears under "9" and a[0]
                // under "1". This means a must have at least twelve entries.
                var a = s.Fehltage();

                //ist das Grid schon erzeugt?
                if (tableLayoutPanel1.Controls.Count == 0)
                {
                    // One bold font is shared by all 26 labels. The labels are created only once,
                    // and later calls change only the count texts.
                    Font fnt = new Font(DefaultFont.FontFamily, DefaultFont.Size, FontStyle.Bold);

                    //Header erzeugen
                    Label lbl = new Label();
                    // The panel has 13 columns and fills row by row, so this label and the twelve
                    // month labels make up exactly the first row.
                    lbl.Text = "Monat";
                    lbl.Anchor = AnchorStyles.None;
                    lbl.Font = fnt;
                    tableLayoutPanel1.Controls.Add(lbl);
                    //Monate des Schuljahres erzeugen
                    for (int i = 9; i < 13; i++)
                    {
                        Label lbl2 = new Label();
                        lbl2.Name = "b" + i;
                        // The label text is the month number itself, so the first header after
                        // "Monat" reads "9".
                        lbl2.Text = i.ToString();
                        lbl2.Anchor = AnchorStyles.None;
                        lbl2.Font = fnt;
                        tableLayoutPanel1.Controls.Add(lbl2);
                    }
                    for (int i = 1; i < 9; i++)
                    {
                        Label lbl2 = new Label();
                        lbl2.Name = "b" + i;
                        lbl2.Text = i.ToString();
                        lbl2.Font = fnt;
                        lbl2.Anchor = AnchorStyles.None;
                        tableLayoutPanel1.Controls.Add(lbl2);
                    }
                    //Beschriftung der Fehltage-Zeile anlegen
                    Label lbl3 = new Label();
                    // With 13 controls already in row 1, this label starts row 2 of the panel.
                    lbl3.Text = "Fehltage";
                    lbl3.Font = fnt;
                    lbl3.Anchor = AnchorStyles.None;
                    tableLayoutPanel1.Controls.Add(lbl3);
                    //Fehltage je Monat erzeugen
                    for (int i = 8; i < 12; i++)
                    {
                        Label lbl2 = new Label();
                        // The names f0 to f11 are the keys the else branch uses to find these
                        // labels again.
                        lbl2.Name = "f" + i;
                        // For example, a[8] = 3 shows "3" in column 2 of row 2, under the header
                        // "9".
                        lbl2.Text = a[i].ToString();
                        lbl2.Font = fnt;
                        lbl2.Anchor = AnchorStyles.None;
                        tableLayoutPanel1.Controls.Add(lbl2);
                    }
                    // The counts for January to August follow, so column 6 of row 2 holds a[0],
                    // below the header "1".
                    for (int i = 0; i < 8; i++)
                    {
                        Label lbl2 = new Label();
                        lbl2.Name = "f" + i;
                        lbl2.Text = a[i].ToString();
                        lbl2.Font = fnt;
                        lbl2.Anchor = AnchorStyles.None;
                        tableLayoutPanel1.Controls.Add(lbl2);
                    }
                }
                else
                {
                    // Uses the same order as when the labels were built. Only the texts change, so
                    // a Fehltage array with fewer than 12 entries would fail here as well.
                    for (int i = 8; i < 12; i++)
                    {
                        ((Label)tableLayoutPanel1.Controls["f" + i]).Text = a[i].ToString();
                    }
                    // Indexing Controls by "f" + i finds the label whose Name was set when the
                    // panel was built.
                    for (int i = 0; i < 8; i++)
                    {
                        ((Label)tableLayoutPanel1.Controls["f" + i]).Text = a[i].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the columns of the contact grid: a "..." button, then kind, person, remark and
        /// value. They bind to the properties of the anonymous objects built in
        /// dgv_Schueler_SelectionChanged.
        /// </summary>
        private void DGV_Kontakte_Generate_Columns()
        {
            // dgv_Kontakte_CellContentClick recognises this column by its type, not by the name
            // Link.
            DataGridViewButtonColumn col_Link = new DataGridViewButtonColumn();
            col_Link.HeaderText = "";
            col_Link.Name = "Link";
            col_Link.Text = "...";
            col_Link.UseColumnTextForButtonValue = true;
            dgv_Kontakte.Columns.Add(col_Link);

            DataGridViewColumn col_Art = new DataGridViewTextBoxColumn();
            col_Art.DataPropertyName = "Art";
            col_Art.HeaderText = "Art";
            // col_Art is the name the click handler reads to choose between mail and dialling.
            col_Art.Name = "col_Art";
            col_Art.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Kontakte.Columns.Add(col_Art);

            DataGridViewColumn col_fuer;
            col_fuer = new DataGridViewTextBoxColumn();
            // The property name "für" must match the property of the projected contact objects
            // exactly, umlaut included.
            col_fuer.DataPropertyName = "für";
            col_fuer.HeaderText = "für";
            col_fuer.Name = "col_fuer";
            col_fuer.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Kontakte.Columns.Add(col_fuer);

            DataGridViewColumn col_Bem;
            col_Bem = new DataGridViewTextBoxColumn();
            col_Bem.DataPropertyName = "Bemerkung";
            col_Bem.HeaderText = "Bemerkung";
            col_Bem.Name = "col_Bemerkung";
            col_Bem.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Kontakte.Columns.Add(col_Bem);

            DataGridViewColumn col_Wert;
            col_Wert = new DataGridViewTextBoxColumn();
            col_Wert.DataPropertyName = "Wert";
            col_Wert.HeaderText = "Wert";
            // col_Wert is the name the click handler reads for the address or number it passes on.
            col_Wert.Name = "col_Wert";
            col_Wert.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Kontakte.Columns.Add(col_Wert);
            // Sizes every column to its widest cell, the header included.
            dgv_Kontakte.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }

        /// <summary>
        /// Opens the absence details of an earlier day when the "..." button of its row is clicked.
        /// </summary>
        private void dgv_letzte_Absenzen_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView gv = (DataGridView)sender;
            if (gv.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
            {
                // The bound item is the Tagesabsenz of the clicked earlier day, which carries the
                // pupil and that day's absences.
                Tagesabsenz tg = (Tagesabsenz)gv.Rows[e.RowIndex].DataBoundItem;
                // Opens the details for the date of the first absence in that row. Rows without
                // absences would fail at First().
                Frm_Absenzendetails f = new Frm_Absenzendetails(tg.Schueler, tg.Absenzen.First().datum_krank);
                // ShowDialog blocks until the details window closes. Nothing here reloads the
                // panels afterwards.
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Rebuilds every detail panel for the pupil currently selected in the left-hand list.
        /// </summary>
        private void dgv_Schueler_SelectionChanged(object sender, EventArgs e)
        {
            Schueler s;
            // Emptied before the selection is checked, so the Add further down leaves a single
            // entry however often the handler runs.
            ergebnisliste.Clear();
            // If Current is null, the cast yields null and reading Schueler throws. The catch then
            // moves to the first row when the list has rows, and otherwise leaves the panels as
            // they are.
            try { s = ((Tagesabsenz)bs_absenzen.Current).Schueler; }
            catch (Exception)
            {
                // For example, after a reload that leaves Current null while the list has 4
                // pupils, MoveFirst selects the first pupil and the panels are filled for that
                // pupil.
                if (bs_absenzen.Current == null && bs_absenzen.Count > 0)
                {
                    bs_absenzen.MoveFirst();
                    s = ((Tagesabsenz)bs_absenzen.Current).Schueler;
                }
                else return;
            }
            {
                string id = s.ASV_id;
                // ergebnisliste always holds exactly one entry, today's Tagesabsenz for this
                // pupil. The detail grid below reads index 0 of it.
                ergebnisliste.Add(s.GetTagesabsenz(Datum.Date));

                // The list is the same instance each time and is changed in place. List<T> raises
                // no change events, so ResetBindings(true) is needed for dgv_absenzen to show the
                // new entry.
                bs_ergebnis.DataSource = ergebnisliste;
                bs_ergebnis.ResetBindings(true);

                // The absences of the day are shown in order of when each one was recorded
                // (DatumInfo).
                detailliste = ergebnisliste[0].Absenzen.OrderBy(o => o.DatumInfo).ToList();
                // detailliste is a new list on each selection, so bs_detail is given it again
                // before the reset.
                bs_detail.DataSource = detailliste;
                bs_detail.ResetBindings(true);

                // Leaves no row preselected in the detail grid after rebinding.
                dgv_Details.ClearSelection();

                //Bindingsource mit den Kontakdetails
                bs_Adressen.DataSource = (from a in s.Adressen orderby a.gilt_fuer select new { für = a.gilt_fuer, PLZ = a.PLZ, Ort = a.Ort, Strasse = a.Strasse }).ToList();

                // A contact with no gilt_fuer is looked up under the key "null", so PersonTyp must
                // contain that key. Contacts are ordered by the combined text of für and Art.
                bs_Kontakte.DataSource = (from t in s.Kontakte select new { Art = Program.GlobalData.KomTyp[t.Art], für = Program.GlobalData.PersonTyp[t.gilt_fuer ?? "null"], Bemerkung = t.Bemerkung, Wert = t.Inhalt } into k orderby k.für + k.Art select k).ToList();

                // The contact grid's columns bind to the anonymous properties Art, für, Bemerkung
                // and Wert, so those names must not change in the projection.
                bs_Kontakte.ResetBindings(true);
                bs_Adressen.ResetBindings(true);

                // Clears the default selection so that no address or contact looks picked.
                dgv_Adressen.ClearSelection();
                dgv_Kontakte.ClearSelection();

                // Runs while bs_absenzen.Current is set, which the statistic checks before it
                // reads the pupil's Fehltage.
                Fehltagestatistik_anzeigen(s);

                //bisherige Fehltage
                bs_letzte_Absenzen.DataSource = s.GetListTagesabsenzen().OrderByDescending(t => t.Datum).ToList();
                // Earlier absent days are listed newest first, because they are ordered by Datum
                // in descending order.
                bs_letzte_Absenzen.ResetBindings(true);

                // Keeps the research grid to the three columns built in
                // DGV_Nachforschung_Generate_Columns.
                dgv_Nachforschung.AutoGenerateColumns = false;

                var d = new DateTime(Datum.Year, Datum.Month, Datum.Day);
                // Loads every research entry and then keeps only those from the form's day and for
                // this pupil. The filtering happens in memory, not in the query.
                var nf = Program.ctx.Nachforschungen.ToList();
                // The Count checks only skip the filtering of an empty list, and the result is the
                // same without them. For example, 40 loaded entries with 3 from the form's day,
                // one of them for this pupil, leave one row.
                if (nf.Count > 0)
                {
                    nf = nf.Where(n => n.Zeitpunkt.Date == Datum.Date).ToList();
                    // Pupils are compared by ASV_id, and each entry's Schueler must be loaded for
                    // this comparison.
                    if (nf.Count > 0) nf = nf.Where(n => n.Schueler.ASV_id == s.ASV_id).ToList();
                }
                bs_Nachforschung.DataSource = nf;
                bs_Nachforschung.ResetBindings(true);
            }
        }

        /// <summary>
        /// Records a call in which nobody was reached. No absence is written, so the lessons keep
        /// their colour.
        /// </summary>
        private void btn_nicht_erreicht_Click(object sender, EventArgs e)
        {
            Schueler s;
            // Runs only when a pupil is selected in the left-hand list. Without one, nothing is
            // saved.
            if (bs_absenzen.Current == null) return;
            // The Tagesabsenz of the selected row supplies the pupil. Only its ASV_id is used for
            // the lookup below.
            s = ((Tagesabsenz)bs_absenzen.Current).Schueler;
            {
                Nachforschung n = new Nachforschung();
                // Stores the id of the logged-in user. The research grid later shows it as a user
                // name.
                n.Erfasser_id = Program.AngemeldeterUser.User_id;
                // The pupil is loaded again through Program.ctx, so the new entry refers to an
                // entity tracked by that same context.
                n.Schueler = Program.ctx.Schuelers.Single(sc => sc.ASV_id == s.ASV_id);
                // Stamped with the current time. The research grid keeps entries whose Zeitpunkt
                // has the same date as Datum, so this entry shows there only when Datum is today.
                n.Zeitpunkt = DateTime.Now;
                n.Info = "Angerufen, aber nicht erreicht";
                // Text from the info box is appended after a colon, for example "Angerufen, aber
                // nicht erreicht: Mailbox".
                if (txt_info.Text != string.Empty) { n.Info = n.Info + ": " + txt_info.Text; }

                // The entry is only added here. It reaches the database through SaveChanges below.
                Program.ctx.Nachforschungen.Add(n);

                // An exception from SaveChanges leaves the method before the info box is cleared
                // and before Anzeigen runs.
                Program.ctx.SaveChanges();
            }
            txt_info.Text = string.Empty;
            // Reloads the list of pupils so the saved entry and any change in colour show up. The
            // info box is emptied first for the next entry.
            Anzeigen();
        }

        /// <summary>
        /// Replaces the recorder id in the research grid with the user name. Other columns are left
        /// as they are.
        /// </summary>
        private void dgv_Nachforschung_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Shows the name of the user who recorded the entry. Single throws when there is not
            // exactly one matching user.
            if (dgv_Nachforschung.Columns[e.ColumnIndex].Name == "col_Erfasst")
            {
                string s = "unbekannt";
                s = Program.ctx.Users.Single(u => u.User_id == (int)e.Value).Username;
                // Only the displayed text changes. The bound Erfasser_id stays an int.
                e.Value = s;
            }
        }

        /// <summary>
        /// Records a successful call and adds an absence of type Attest for the form's day,
        /// covering all twelve lessons.
        /// </summary>
        private void btn_alles_ok_Click(object sender, EventArgs e)
        {
            Schueler s;
            // Needs a selected pupil. Without one, neither the call entry nor the absence is
            // saved.
            if (bs_absenzen.Current == null) return;
            s = ((Tagesabsenz)bs_absenzen.Current).Schueler;
            {
                // A new research entry for the selected pupil, built like the one in
                // btn_nicht_erreicht_Click but with a different text.
                Nachforschung n = new Nachforschung();
                n.Erfasser_id = Program.AngemeldeterUser.User_id;
                n.Schueler = Program.ctx.Schuelers.Single(sc => sc.ASV_id == s.ASV_id);
                n.Zeitpunkt = DateTime.Now;
                // The info text is what the research grid shows for this entry, and it is copied
                // into the absence remark below.
                n.Info = "Angerufen, alles ok";
                if (txt_info.Text != string.Empty) { n.Info = n.Info + ": " + txt_info.Text; }

                Program.ctx.Nachforschungen.Add(n);

                //Absenzen anlegen
                Absenz a = new Absenz();
                // With Art set to Attest, dgv_Details_CellFormatting colours each marked lesson of
                // this absence yellow.
                a.Art = Absenzenart.Attest;
                // The logged-in user is recorded as editor. The detail grid shows this id by name
                // in col_UserInfo.
                a.Bearbeitet_durch_id = Program.AngemeldeterUser.User_id;
                // The remark repeats the time and the text of the call entry, so the absence can
                // be traced back to it.
                a.Bemerkung = n.Zeitpunkt + ": " + n.Info;
                // datum_krank gets Datum unchanged, so it equals the value that Anzeigen compares
                // against.
                a.datum_krank = Datum;
                // DatumInfo uses the same timestamp as the call entry, so the two records match.
                a.DatumInfo = n.Zeitpunkt;
                a.Info = "Nachforschung";
                // All twelve lessons are set, so the detail grid shows twelve yellow "X" cells for
                // this absence.
                a.s1 = true;
                a.s2 = true;
                a.s3 = true;
                a.s4 = true;
                a.s5 = true;
                a.s6 = true;
                a.s7 = true;
                a.s8 = true;
                a.s9 = true;
                a.s10 = true;
                a.s11 = true;
                a.s12 = true;
                // The pupil is looked up through Program.ctx again, in the same way as for the
                // call entry.
                a.Schueler = Program.ctx.Schuelers.Single(sc => sc.ASV_id == s.ASV_id);

                Program.ctx.Absenzen.Add(a);

                // A single SaveChanges writes the call entry and the absence together.
                Program.ctx.SaveChanges();
            }
            // The info box is emptied only after a successful save. Anzeigen then reloads the list
            // with the new absence.
            txt_info.Text = string.Empty;
            Anzeigen();
        }

        /// <summary>
        /// Same steps as "alles OK", but the call entry records that the pupil was excused the day
        /// before.
        /// </summary>
        private void btn_Vortag_Click(object sender, EventArgs e)
        {
            Schueler s;
            // Needs a selected pupil. Without one, nothing is saved.
            if (bs_absenzen.Current == null) return;
            s = ((Tagesabsenz)bs_absenzen.Current).Schueler;
            {
                Nachforschung n = new Nachforschung();
                n.Erfasser_id = Program.AngemeldeterUser.User_id;
                n.Schueler = Program.ctx.Schuelers.Single(sc => sc.ASV_id == s.ASV_id);
                n.Zeitpunkt = DateTime.Now;
                // Only this text differs from btn_alles_ok_Click. The absence below has the same
                // kind, lessons, Info and dates.
                n.Info = "war am Vortag entschuldigt";
                if (txt_info.Text != string.Empty) { n.Info = n.Info + ": " + txt_info.Text; }

                Program.ctx.Nachforschungen.Add(n);

                //Absenzen anlegen
                Absenz a = new Absenz();
                // As in btn_alles_ok_Click, the kind is Attest, so the detail grid colours the
                // marked lessons yellow.
                a.Art = Absenzenart.Attest;
                a.Bearbeitet_durch_id = Program.AngemeldeterUser.User_id;
                // The timestamp is turned into text with the current culture's date format.
                a.Bemerkung = n.Zeitpunkt.ToString() + ": " + n.Info;
                // Uses Datum unchanged, which matches the exact comparison in Anzeigen.
                a.datum_krank = Datum;
                a.DatumInfo = n.Zeitpunkt;
                a.Info = "Nachforschung";
                // Marks all twelve lessons, as the alles OK button does.
                a.s1 = true;
                a.s2 = true;
                a.s3 = true;
                a.s4 = true;
                a.s5 = true;
                a.s6 = true;
                a.s7 = true;
                a.s8 = true;
                a.s9 = true;
                a.s10 = true;
                a.s11 = true;
                a.s12 = true;
                a.Schueler = Program.ctx.Schuelers.Single(sc => sc.ASV_id == s.ASV_id);

                // Added to Program.ctx together with the call entry. The one SaveChanges below
                // writes both.
                Program.ctx.Absenzen.Add(a);

                // On an exception, the info text stays in the box and the list is not reloaded.
                Program.ctx.SaveChanges();
            }
            txt_info.Text = string.Empty;
            // Reloads the pupil list so that the saved absence and call entry are reflected.
            Anzeigen();
        }
    }
}
