/*
 * Shows every absence record of one student on one day in an upper grid and a one-row per-lesson
 * summary from GetTagesabsenz in a lower grid. The constructor loads the data, builds both grids'
 * columns in code and binds each grid through its BindingSource. The grid columns are named col_s1
 * to col_s12, and the CellFormatting handlers look for those names to turn lesson values into
 * coloured cells. A right click selects the row under the cursor, and the context menu's Opening
 * handler decides which entries apply to that row. Deleting saves, renews Program.ctx, reloads the
 * student and rebinds both grids, while reprinting builds a Befreiung or Beurlaubung object and
 * passes it to frm_Berichte.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    public partial class Frm_Absenzendetails : Form
    {
        /// <summary>
        /// The student being shown; the delete handler replaces it with the copy loaded from the
        /// renewed context.
        /// </summary>
        private Schueler Schueler;
        /// <summary>
        /// The day being shown, used as given for the internal-absence lookups and as Datum.Date
        /// for the summary and the attest check.
        /// </summary>
        private DateTime Datum;
        /// <summary>
        /// Records returned by GetAbsenzenEinesTages for Datum, bound to the upper grid; after a
        /// delete it is replaced by a freshly loaded list.
        /// </summary>
        List<Absenz> Absenzendetailliste;
        /// <summary>
        /// Always holds the single Tagesabsenz of the day; it is cleared and refilled rather than
        /// replaced, so bs_Ergebnis keeps pointing at the same list instance.
        /// </summary>
        private List<Tagesabsenz> ergebnisliste = new List<Tagesabsenz>();

        public Frm_Absenzendetails(Schueler _Schueler, DateTime _Datum)
        {
            this.AutoScaleMode = AutoScaleMode.Font;
            // The day's records are loaded before InitializeComponent, but they are only bound
            // once the columns exist further down.
            this.Absenzendetailliste = _Schueler.GetAbsenzenEinesTages(_Datum);
            this.Schueler = _Schueler;
            this.Datum = _Datum;
            InitializeComponent();
            // Both branches set an 8 pt font, keeping the grid's existing font family, for both
            // cells and column headers.
            if (Program.Option.grosseSchrift)
            {
                dgv_Absenzendetail.DefaultCellStyle.Font = new Font(dgv_Absenzendetail.DefaultCellStyle.Font.Name, 8.0F);
                dgv_Absenzendetail.ColumnHeadersDefaultCellStyle.Font = new Font(dgv_Absenzendetail.ColumnHeadersDefaultCellStyle.Font.Name, 8.0F);
            }
            else
            {
                dgv_Absenzendetail.DefaultCellStyle.Font = new Font(dgv_Absenzendetail.DefaultCellStyle.Font.Name, 8.0F);
                dgv_Absenzendetail.ColumnHeadersDefaultCellStyle.Font = new Font(dgv_Absenzendetail.ColumnHeadersDefaultCellStyle.Font.Name, 8.0F);
            }
            // The window title reads as name, class designation in brackets, then the date in the
            // current culture's long date format.
            string schueler = _Schueler.VollerName + " (" + _Schueler.Klasse.Klassenbezeichnung + ")";
            string datum = _Datum.ToLongDateString();
            // The attest warning label appears only when hat_Attestpflicht reports a duty for this
            // date.
            lbl_Attest.Visible = _Schueler.hat_Attestpflicht(_Datum.Date);
            // The green label appears when any of the student's InterneAbwesenheiten has a Tag
            // equal to Datum.
            lbl_InternAbwesend.Visible = _Schueler.InterneAbwesenheiten.Any(d => d.Tag == Datum);
            this.Text = ("Absenzendetails für " + schueler + " am " + datum);
            // The columns must be added before the DataSource is set: the designer turns
            // AutoGenerateColumns off, so the grid shows only these hand-made columns.
            DGV_Absenzen_Generate_Columns();
            dgv_Absenzendetail.AutoGenerateColumns = false;
            bs_AbsenzenDetail.DataSource = Absenzendetailliste;
            // ResetBindings(true) tells the grid that both the list and its schema may have
            // changed, so it rebuilds its rows from the newly assigned list.
            bs_AbsenzenDetail.ResetBindings(true);

            DGV_Ergebnis_Generate_Columns();
            ergebnisliste.Clear();
            // The summary grid is fed a one-element list, so it always shows exactly one row for
            // the day.
            ergebnisliste.Add(Schueler.GetTagesabsenz(Datum.Date));
            bs_Ergebnis.DataSource = ergebnisliste;
            bs_Ergebnis.ResetBindings(true);


        }

        /// <summary>
        /// Each DataPropertyName must match a public property of Absenz for the cell to be filled;
        /// the column Name is what the CellFormatting handler tests.
        /// </summary>
        private void DGV_Absenzen_Generate_Columns()
        {
            DataGridViewColumn c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "Art";
            c.HeaderText = "Art";
            c.Name = "col_Art";
            dgv_Absenzendetail.Columns.Add(c);


            c = new DataGridViewTextBoxColumn();
            // Bound to datum_bis and headed "krank bis", placed between the kind of absence and
            // the remark.
            c.DataPropertyName = "datum_bis";
            c.HeaderText = "krank bis";
            c.Name = "col_bis";
            dgv_Absenzendetail.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "Bemerkung";
            c.HeaderText = "Bemerkung";
            c.Name = "col_Bem";
            dgv_Absenzendetail.Columns.Add(c);

            // The twelve lesson columns s1 to s12 are bound to Absenz values that the formatting
            // handler casts to bool and replaces with "X" or an empty string.
            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s1";
            c.HeaderText = "1.";
            c.Name = "col_s1";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Absenzendetail.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s2";
            c.HeaderText = "2.";
            c.Name = "col_s2";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Absenzendetail.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s3";
            c.HeaderText = "3.";
            c.Name = "col_s3";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Absenzendetail.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s4";
            c.HeaderText = "4.";
            c.Name = "col_s4";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Absenzendetail.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s5";
            c.HeaderText = "5.";
            c.Name = "col_s5";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Absenzendetail.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s6";
            c.HeaderText = "6.";
            c.Name = "col_s6";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Absenzendetail.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s7";
            c.HeaderText = "7.";
            c.Name = "col_s7";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Absenzendetail.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s8";
            c.HeaderText = "8.";
            c.Name = "col_s8";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Absenzendetail.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s9";
            c.HeaderText = "9.";
            c.Name = "col_s9";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Absenzendetail.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s10";
            c.HeaderText = "10.";
            c.Name = "col_s10";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Absenzendetail.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s11";
            c.HeaderText = "11.";
            c.Name = "col_s11";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Absenzendetail.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s12";
            c.HeaderText = "12.";
            c.Name = "col_s12";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Absenzendetail.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            // befreit_Ab appears in its own column and is also copied into the Befreiung object
            // when the entry is reprinted.
            c.DataPropertyName = "befreit_Ab";
            c.HeaderText = "befreit ab";
            c.Name = "col_befAb";
            dgv_Absenzendetail.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "Info";
            c.HeaderText = "Info";
            c.Name = "col_info";
            dgv_Absenzendetail.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "DatumInfo";
            c.HeaderText = "Datum-Info";
            c.Name = "col_Datinfo";
            dgv_Absenzendetail.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            // Holds the numeric id of the editing user; dgv_Absenzendetail_CellFormatting swaps it
            // for that user's Username when the cell is drawn.
            c.DataPropertyName = "Bearbeitet_durch_id";
            c.HeaderText = "Benutzer";
            c.Name = "col_UserInfo";
            dgv_Absenzendetail.Columns.Add(c);
        }

        /// <summary>
        /// Builds the summary grid: an unbound first column followed by lesson columns s1 to s12
        /// bound to the Tagesabsenz, whose cells carry Stundenanzeige values.
        /// </summary>
        private void DGV_Ergebnis_Generate_Columns()
        {
            DataGridViewColumn c = new DataGridViewTextBoxColumn();
            // A second reference to the first column is kept so that its width can be set after
            // every column has been added.
            DataGridViewColumn col_0 = c;
            // The header is left empty because this column carries no data.
            c.HeaderText = "";
            c.Name = "col_0";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Ergebnis.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s1";
            c.HeaderText = "1.";
            c.Name = "col_s1";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Ergebnis.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s2";
            c.HeaderText = "2.";
            c.Name = "col_s2";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Ergebnis.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s3";
            c.HeaderText = "3.";
            c.Name = "col_s3";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Ergebnis.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s4";
            c.HeaderText = "4.";
            c.Name = "col_s4";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Ergebnis.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s5";
            c.HeaderText = "5.";
            c.Name = "col_s5";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Ergebnis.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s6";
            c.HeaderText = "6.";
            c.Name = "col_s6";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Ergebnis.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s7";
            c.HeaderText = "7.";
            c.Name = "col_s7";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Ergebnis.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s8";
            c.HeaderText = "8.";
            c.Name = "col_s8";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Ergebnis.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s9";
            c.HeaderText = "9.";
            c.Name = "col_s9";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Ergebnis.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s10";
            c.HeaderText = "10.";
            c.Name = "col_s10";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Ergebnis.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s11";
            c.HeaderText = "11.";
            c.Name = "col_s11";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Ergebnis.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "s12";
            c.HeaderText = "12.";
            c.Name = "col_s12";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_Ergebnis.Columns.Add(c);

            // col_0 has no DataPropertyName, so it stays empty and serves only as a narrow leading
            // column in front of the lessons. Narrower than MinimumWidth is not possible (.NET raises
            // a smaller width to it, Mono refuses it).
            col_0.Width = col_0.MinimumWidth;
        }

        /// <summary>
        /// Runs for every cell the upper grid draws. The bool lesson flags become coloured "X"
        /// marks, and the user column shows a name instead of an id.
        /// </summary>
        private void dgv_Absenzendetail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The non-short-circuit | still evaluates all twelve comparisons; the block runs only
            // for lesson columns.
            if (dgv_Absenzendetail.Columns[e.ColumnIndex].Name == "col_s1" |
                dgv_Absenzendetail.Columns[e.ColumnIndex].Name == "col_s2" |
                dgv_Absenzendetail.Columns[e.ColumnIndex].Name == "col_s3" |
                dgv_Absenzendetail.Columns[e.ColumnIndex].Name == "col_s4" |
                dgv_Absenzendetail.Columns[e.ColumnIndex].Name == "col_s5" |
                dgv_Absenzendetail.Columns[e.ColumnIndex].Name == "col_s6" |
                dgv_Absenzendetail.Columns[e.ColumnIndex].Name == "col_s7" |
                dgv_Absenzendetail.Columns[e.ColumnIndex].Name == "col_s8" |
                dgv_Absenzendetail.Columns[e.ColumnIndex].Name == "col_s9" |
                dgv_Absenzendetail.Columns[e.ColumnIndex].Name == "col_s10" |
                dgv_Absenzendetail.Columns[e.ColumnIndex].Name == "col_s11" |
                dgv_Absenzendetail.Columns[e.ColumnIndex].Name == "col_s12")
            {

                // The Absenz behind the row supplies the kind of absence, which sets the colour of
                // every marked lesson in that row.
                Absenz a = (Absenz)dgv_Absenzendetail.Rows[e.RowIndex].DataBoundItem;
                // Released, on leave and excused all share yellow. For example, an Absenz of kind
                // entschuldigt with s3 true shows column 3 yellow with an "X".
                if ((a.Art == Absenzenart.befreit | a.Art == Absenzenart.beurlaubt | a.Art == Absenzenart.entschuldigt) && (bool)e.Value)
                { e.CellStyle.BackColor = System.Drawing.Color.Yellow; }

                // A marked lesson with kind fehlt is coloured red.
                if (a.Art == Absenzenart.fehlt && (bool)e.Value)
                { e.CellStyle.BackColor = System.Drawing.Color.Red; }

                // A marked lesson with kind Attest is coloured green.
                if (a.Art == Absenzenart.Attest && (bool)e.Value)
                { e.CellStyle.BackColor = System.Drawing.Color.Green; }

                // A marked lesson with kind Info is coloured cyan.
                if (a.Art == Absenzenart.Info && (bool)e.Value)
                { e.CellStyle.BackColor = System.Drawing.Color.Cyan; }

                // The value is replaced only after the colour checks, since they still need the
                // original bool; false lessons stay uncoloured and empty.
                if ((bool)e.Value) { e.Value = "X"; } else { e.Value = ""; }
            }
            // Turns the stored Bearbeitet_durch_id into the matching user name for display.
            if (dgv_Absenzendetail.Columns[e.ColumnIndex].Name == "col_UserInfo")
            {
                string user = "unbekannt";
                // The cell value is cast to int and looked up with Single, which throws unless
                // exactly one user has that User_id.
                user = Program.ctx.Users.Single(u => u.User_id == (int)e.Value).Username;
                e.Value = user;
            }
        }

        /// <summary>
        /// Copies the colour of each lesson's Stundenanzeige into the summary cell's background;
        /// the unbound first column is not touched.
        /// </summary>
        private void dgv_Ergebnis_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dgv_Ergebnis.Columns[e.ColumnIndex].Name == "col_s1" |
                 dgv_Ergebnis.Columns[e.ColumnIndex].Name == "col_s2" |
                 dgv_Ergebnis.Columns[e.ColumnIndex].Name == "col_s3" |
                 dgv_Ergebnis.Columns[e.ColumnIndex].Name == "col_s4" |
                 dgv_Ergebnis.Columns[e.ColumnIndex].Name == "col_s5" |
                 dgv_Ergebnis.Columns[e.ColumnIndex].Name == "col_s6" |
                 dgv_Ergebnis.Columns[e.ColumnIndex].Name == "col_s7" |
                 dgv_Ergebnis.Columns[e.ColumnIndex].Name == "col_s8" |
                 dgv_Ergebnis.Columns[e.ColumnIndex].Name == "col_s9" |
                 dgv_Ergebnis.Columns[e.ColumnIndex].Name == "col_s10" |
                 dgv_Ergebnis.Columns[e.ColumnIndex].Name == "col_s11" |
                 dgv_Ergebnis.Columns[e.ColumnIndex].Name == "col_s12")
            {
                // Lesson cells of the summary row carry Stundenanzeige objects rather than bools,
                // so the cast here differs from the upper grid.
                Stundenanzeige s = (Stundenanzeige)e.Value;
                // Only these five colours are copied; a Farbe equal to none of them keeps the
                // grid's default white window background set in the designer.
                if (s.Farbe == System.Drawing.Color.White)
                { e.CellStyle.BackColor = System.Drawing.Color.White; }
                if (s.Farbe == System.Drawing.Color.Yellow)
                { e.CellStyle.BackColor = System.Drawing.Color.Yellow; }
                if (s.Farbe == System.Drawing.Color.Red)
                { e.CellStyle.BackColor = System.Drawing.Color.Red; }
                if (s.Farbe == System.Drawing.Color.Green)
                { e.CellStyle.BackColor = System.Drawing.Color.Green; }
                if (s.Farbe == System.Drawing.Color.Cyan)
                { e.CellStyle.BackColor = System.Drawing.Color.Cyan; }
            }
        }

        /// <summary>
        /// Deletes the selected absence after a Yes/No confirmation and then reloads everything the
        /// form shows from the database.
        /// </summary>
        private void eintragLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {

            DialogResult dlres = MessageBox.Show("Eintrag  wirklich komplett löschen?"+ Environment.NewLine + Environment.NewLine + "Bitte nur verwenden, wenn Sie sich sicher sind!!!", "!!!Vorsicht!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            
            if (DialogResult.Yes == dlres)
            {

                // Relies on a selected row; the right-click handler and the Opening check on the
                // context menu make sure one exists before the menu can be used.
                Absenz abs = (Absenz)dgv_Absenzendetail.SelectedRows[0].DataBoundItem;
                // The internal-absence marker is removed with the record only when the grid holds
                // a single row, so deleting the last entry of the day also clears that day's
                // InternAbwesend entry.
                bool interabw = dgv_Absenzendetail.Rows.Count == 1 && Program.ctx.InternAbwesend.Any(i => i.Schueler.ASV_id == Schueler.ASV_id && i.Tag == Datum);

                // The record is looked up again by Absenz_id in Program.ctx so that the entity
                // handed to Remove belongs to that context.
                Absenz s = Program.ctx.Absenzen.Single(ss => ss.Absenz_id == abs.Absenz_id);
                if (interabw)
                {

                    // Single throws if there is not exactly one matching InternAbwesend entry for
                    // this student and day.
                    InternAbwesend ia = Program.ctx.InternAbwesend.Single(ss => ss.Schueler.ASV_id == abs.Schueler.ASV_id && ss.Tag == Datum);
                    Program.ctx.InternAbwesend.Remove(ia);
                    lbl_InternAbwesend.Visible = false;
                }
                // Both removals are saved together by the single SaveChanges call that follows.
                Program.ctx.Absenzen.Remove(s);
                Program.ctx.SaveChanges();
                Program.context_erneuern();
                // After context_erneuern the student is fetched again from Program.ctx, so that
                // reloading the day's absences and the summary goes through the context in effect
                // after that call.
                Schueler = Program.ctx.Schuelers.Single(ss => ss.ASV_id == Schueler.ASV_id);
                Absenzendetailliste = Schueler.GetAbsenzenEinesTages(Datum);
                // Mono's grid moves to the old position while binding; keep it inside the new list.
                bs_AbsenzenDetail.Position = Math.Min(bs_AbsenzenDetail.Position, Absenzendetailliste.Count - 1);
                // A new list instance is bound, followed by ResetBindings(true) so the grid
                // rebuilds its rows.
                bs_AbsenzenDetail.DataSource = Absenzendetailliste;
                // The summary list is refilled in place, so only a reset of bs_Ergebnis is needed
                // to show the new totals.
                ergebnisliste.Clear();
                ergebnisliste.Add(Schueler.GetTagesabsenz(Datum.Date));

                bs_AbsenzenDetail.ResetBindings(true);
                bs_Ergebnis.ResetBindings(true);
            }
        }


        /// <summary>
        /// A right click first clears the selection and then selects only the row under the cursor,
        /// so the context menu acts on the row that was clicked.
        /// </summary>
        private void dgv_Absenzendetail_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView dgv = (DataGridView)sender;
                dgv.ClearSelection();
                DataGridView.HitTestInfo test = dgv.HitTest(e.X, e.Y);
                // Clicks on headers or empty space leave no row selected, which makes
                // cm_details_Opening cancel the menu.
                if (test.Type == DataGridViewHitTestType.Cell)
                {
                    dgv.Rows[test.RowIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds a printable document from the selected record; records of any kind other than
        /// befreit or beurlaubt are ignored here.
        /// </summary>
        private void neuDruckenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Absenz abs = (Absenz)dgv_Absenzendetail.SelectedRows[0].DataBoundItem;
            if (abs.Art == Absenzenart.befreit)
            {
                // The Befreiung takes the student, the start date and the reason from the record,
                // and its texts from Program.Option; Text_unten is filled with the same
                // Bef_Infotext as Bef_Infotext.
                Befreiung befreiung = new Befreiung();
                befreiung.Schueler = abs.Schueler;
                befreiung.ab = abs.befreit_Ab;
                befreiung.Grund = abs.Bemerkung;
                befreiung.Bef_Infotext = Program.Option.Bef_Infotext;
                befreiung.Bef_Unterschriftenfeld1 = Program.Option.Bef_Unterschriftenfeld1;
                befreiung.Bef_Unterschriftenfeld2 = Program.Option.Bef_Unterschriftenfeld2;
                befreiung.Bef_Unterschriftenfeld3 = Program.Option.Bef_Unterschriftenfeld3;
                befreiung.Schulname = Program.GlobalData.Lizenz.Schulname;
                befreiung.Text_unten = Program.Option.Bef_Infotext;
                new frm_Berichte().Befreiung_drucken(befreiung, true, false);
            }
            if (abs.Art == Absenzenart.beurlaubt)
            {
                // GetList_zusammenhaengend supplies the records that are printed together with
                // this one, and each of them becomes one Beu_Stunden row.
                List<Absenz> bab = Program.ctx.GetList_zusammenhaengend(abs);
                Beurlaubung ba = new Beurlaubung();
                ba.Schueler = abs.Schueler;
                ba.Grund = abs.Bemerkung;
                foreach (Absenz a in bab)
                {
                    // ab is overwritten on every pass, so it ends up as the day of the last record
                    // in list order; for records on Monday, Tuesday and Wednesday in that order,
                    // ab is Wednesday.
                    ba.ab = a.datum_krank.Date;
                    Beu_Stunden beus = new Beu_Stunden();
                    beus.Tag = a.datum_krank.Date;
                    // The lesson flags s1 to s12 are copied into the two-digit fields s01 to s12
                    // of the Beu_Stunden row.
                    beus.s01 = a.s1;
                    beus.s02 = a.s2;
                    beus.s03 = a.s3;
                    beus.s04 = a.s4;
                    beus.s05 = a.s5;
                    beus.s06 = a.s6;
                    beus.s07 = a.s7;
                    beus.s08 = a.s8;
                    beus.s09 = a.s9;
                    beus.s10 = a.s10;
                    beus.s11 = a.s11;
                    beus.s12 = a.s12;
                    ba.betroffene_Stunden.Add(beus);


                }

                ba.Beu_Infotext = Program.Option.Beu_Infotext;
                ba.Beu_Unterschriftenfeld1 = Program.Option.Beu_Unterschriftenfeld1;
                ba.Beu_Unterschriftenfeld2 = Program.Option.Beu_Unterschriftenfeld2;
                ba.Beu_Unterschriftenfeld3 = Program.Option.Beu_Unterschriftenfeld3;
                ba.Schulname = Program.GlobalData.Lizenz.Schulname;
                ba.Text_unten = Program.Option.Beu_Infotext;
                // The true and false arguments are passed to Beurlaubung_drucken the same way
                // Befreiung_drucken receives them above.
                new frm_Berichte().Beurlaubung_drucken(ba, true, false);
            }
        }

        /// <summary>
        /// Runs before the context menu appears: with no selected row it cancels, otherwise it sets
        /// whether "Neu drucken" is available for that row.
        /// </summary>
        private void cm_details_Opening(object sender, CancelEventArgs e)
        {
            if (dgv_Absenzendetail.SelectedRows.Count == 0)
            {
                e.Cancel = true;
                return;
            }
            Absenz abs = (Absenz)dgv_Absenzendetail.SelectedRows[0].DataBoundItem;
            // "Neu drucken" is enabled only for the two kinds that
            // neuDruckenToolStripMenuItem_Click can print; "Eintrag löschen" stays enabled for
            // every selected row.
            if (abs.Art == Absenzenart.befreit | abs.Art == Absenzenart.beurlaubt)
            {
                neuDruckenToolStripMenuItem.Enabled = true;
            }
            else { neuDruckenToolStripMenuItem.Enabled = false; }
        }
    }
}
