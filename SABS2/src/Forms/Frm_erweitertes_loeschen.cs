/*
 * Shows every absence of one student in a read-only grid and lets the user delete the selected
 * rows. The constructor stores the student, builds the grid columns in code, ties the delete
 * button's Enabled state to the "löschen erlauben" checkbox, and loads the data through anzeigen,
 * which queries Program.ctx. While the grid paints, dgv_Details_CellFormatting turns the twelve
 * period flags into colored "X" marks and the editor id into a user name. btn_löschen_Click asks
 * for confirmation, removes each selected absence from the context, saves once, reloads the grid
 * and unchecks the box, which disables the button again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;


namespace SABS2.Forms
{
    public partial class Frm_erweitertes_loeschen : Form
    {
       
        /// <summary>
        /// Student whose absences are shown; this code reads only its ASV_id, for the query, and
        /// VollerName_mit_Klasse, for the window title.
        /// </summary>
        private Schueler Schueler = null;
        /// <summary>
        /// Sorted list currently bound to bs_details; anzeigen replaces it with a new list on each
        /// call.
        /// </summary>
        private List<Absenz> absenzliste = null;

        /// <summary>
        /// Order matters here: the controls exist only after InitializeComponent, the student must
        /// be set before the title and the query use it, and the columns must exist before anzeigen
        /// binds data.
        /// </summary>
        public Frm_erweitertes_loeschen(Schueler _Schueler)
        {
            Schueler = _Schueler;
            InitializeComponent();
            // Keeps btn_löschen enabled only while chk_sicherung is checked. The checkbox starts
            // unchecked, so deleting needs a deliberate tick first.
            btn_löschen.DataBindings.Add(new Binding("Enabled", chk_sicherung, "Checked"));
            this.Text = string.Format("Absenzen des Schülers {0}",Schueler.VollerName_mit_Klasse) ;
            dgv_Details_Generate_Columns();

            anzeigen();
        }

        private void anzeigen()
        {
            // Loads the student again from the shared context by ASV_id; Single throws if no
            // student or more than one matches.
            var sch = Program.ctx.Schuelers.Single(s => s.ASV_id == Schueler.ASV_id);
            // Sorts by sick day, then by DatumInfo. For example, two absences on the same
            // datum_krank appear in the order of their DatumInfo.
            absenzliste = sch.Absenzen_des_Schuelers.OrderBy(a => a.datum_krank).ThenBy(a=>a.DatumInfo).ToList();
            // Mono's grid moves to the old position while binding; keep it inside the new list.
            bs_details.Position = Math.Min(bs_details.Position, absenzliste.Count - 1);
            // Example for the clamp above: if the old position was 5 and the reloaded list has 3
            // entries, the position becomes 2 before the new source is set.
            bs_details.DataSource = absenzliste;
            bs_details.ResetBindings(true);
        }

        private void dgv_Details_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Applies only to the twelve period columns col_s1 to col_s12, matched by the Name
            // given in dgv_Details_Generate_Columns. Renaming those columns there would silently
            // turn this formatting off.
            if (dgv_Details.Columns[e.ColumnIndex].Name == "col_s1" | dgv_Details.Columns[e.ColumnIndex].Name == "col_s2" |
                dgv_Details.Columns[e.ColumnIndex].Name == "col_s3" | dgv_Details.Columns[e.ColumnIndex].Name == "col_s4" |
                dgv_Details.Columns[e.ColumnIndex].Name == "col_s5" | dgv_Details.Columns[e.ColumnIndex].Name == "col_s6" |
                dgv_Details.Columns[e.ColumnIndex].Name == "col_s7" | dgv_Details.Columns[e.ColumnIndex].Name == "col_s8" |
                dgv_Details.Columns[e.ColumnIndex].Name == "col_s9" | dgv_Details.Columns[e.ColumnIndex].Name == "col_s10" |
                dgv_Details.Columns[e.ColumnIndex].Name == "col_s11" | dgv_Details.Columns[e.ColumnIndex].Name == "col_s12")
            {
                // The row's bound Absenz decides the color, and e.Value is cast to bool, so the s1
                // to s12 properties must hold booleans.
                var abs = (Absenz)dgv_Details.Rows[e.RowIndex].DataBoundItem;
                // A marked period is yellow for entschuldigt, fehlt and berufschulenentschuldigt,
                // red for haeuslich and green for Attest. An unmarked period keeps the default
                // color whatever the kind.
                if ((abs.Art == Absenzenart.entschuldigt | abs.Art == Absenzenart.fehlt |
                      abs.Art == Absenzenart.berufschulenentschuldigt) && (bool)e.Value)
                {
                    e.CellStyle.BackColor = Color.Yellow;
                }
                if ((abs.Art == Absenzenart.haeuslich) && (bool)e.Value)
                {
                    e.CellStyle.BackColor = Color.Red;
                }
                if ((abs.Art == Absenzenart.Attest) && (bool)e.Value)
                {
                    e.CellStyle.BackColor = Color.Green;
                }
                // Replaces the boolean with a display string. For example, an Attest absence with
                // s3 true shows a green "X" in column 3., and with s3 false an empty cell.
                if ((bool)e.Value)
                {
                    e.Value = "X";
                }
                else
                {
                    e.Value = "";
                }
            }
            // The column is bound to the numeric Bearbeitet_durch_id; here it is replaced by the
            // matching user's Username.
            if (dgv_Details.Columns[e.ColumnIndex].Name == "col_UserInfo")
            {
                string username = "unbekannt";
                // Queries the context on every formatting of this cell; Single throws if no user
                // or more than one user has that id.
                username = Program.ctx.Users.Single(u => u.User_id == (int)e.Value).Username;
                e.Value = username;
            }
        }

        /// <summary>
        /// The designer turns off AutoGenerateColumns, so only these columns appear. Each
        /// DataPropertyName must match an Absenz property, and the Name values are what the
        /// CellFormatting handler tests.
        /// </summary>
        private void dgv_Details_Generate_Columns()
        {
            DataGridViewColumn colart = new DataGridViewTextBoxColumn();
            colart.DataPropertyName = "Art";
            colart.HeaderText = "Art";
            colart.Name = "col_Art";
            colart.Width = 80;
            colart.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_Details.Columns.Add(colart);

            DataGridViewColumn cold = new DataGridViewTextBoxColumn();
            cold.DataPropertyName = "datum_krank";
            cold.HeaderText = "Krankheitstag";
            cold.Name = "col_Datum";
            dgv_Details.Columns.Add(cold);

            DataGridViewColumn colb = new DataGridViewTextBoxColumn();
            colb.HeaderText = "krank bis";
            colb.Name = "col_bis";
            colb.Width = 80;
            colb.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            colb.DataPropertyName = "datum_bis";
            dgv_Details.Columns.Add(colb);

            DataGridViewColumn colbem = new DataGridViewTextBoxColumn();
            colbem.HeaderText = "Bemerkung";
            colbem.Name = "col_Bem";
            colbem.Width = 130;
            colbem.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            colbem.DataPropertyName = "Bemerkung";
            dgv_Details.Columns.Add(colbem);

            // The period columns are fixed at 30 pixels and centered, so the "X" set during
            // formatting sits in the middle of each narrow cell.
            DataGridViewColumn cols1 = new DataGridViewTextBoxColumn();
            cols1.HeaderText = "1.";
            cols1.Name = "col_s1";
            cols1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cols1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            cols1.Width = 30;
            cols1.DataPropertyName = "s1";
            dgv_Details.Columns.Add(cols1);

            DataGridViewColumn cols2 = new DataGridViewTextBoxColumn();
            cols2.HeaderText = "2.";
            cols2.Name = "col_s2";
            cols2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cols2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            cols2.Width = 30;
            cols2.DataPropertyName = "s2";
            dgv_Details.Columns.Add(cols2);

            DataGridViewColumn cols3 = new DataGridViewTextBoxColumn();
            cols3.HeaderText = "3.";
            cols3.Name = "col_s3";
            cols3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cols3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            cols3.Width = 30;
            cols3.DataPropertyName = "s3";
            dgv_Details.Columns.Add(cols3);

            DataGridViewColumn cols4 = new DataGridViewTextBoxColumn();
            cols4.HeaderText = "4.";
            cols4.Name = "col_s4";
            cols4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cols4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            cols4.Width = 30;
            cols4.DataPropertyName = "s4";
            dgv_Details.Columns.Add(cols4);

            DataGridViewColumn cols5 = new DataGridViewTextBoxColumn();
            cols5.HeaderText = "5.";
            cols5.Name = "col_s5";
            cols5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cols5.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            cols5.Width = 30;
            cols5.DataPropertyName = "s5";
            dgv_Details.Columns.Add(cols5);

            DataGridViewColumn cols6 = new DataGridViewTextBoxColumn();
            cols6.HeaderText = "6.";
            cols6.Name = "col_s6";
            cols6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cols6.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            cols6.Width = 30;
            cols6.DataPropertyName = "s6";
            dgv_Details.Columns.Add(cols6);

            DataGridViewColumn cols7 = new DataGridViewTextBoxColumn();
            cols7.HeaderText = "7.";
            cols7.Name = "col_s7";
            cols7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cols7.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            cols7.Width = 30;
            cols7.DataPropertyName = "s7";
            dgv_Details.Columns.Add(cols7);

            DataGridViewColumn cols8 = new DataGridViewTextBoxColumn();
            cols8.HeaderText = "8.";
            cols8.Name = "col_s8";
            cols8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cols8.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            cols8.Width = 30;
            cols8.DataPropertyName = "s8";
            dgv_Details.Columns.Add(cols8);

            DataGridViewColumn cols9 = new DataGridViewTextBoxColumn();
            cols9.HeaderText = "9.";
            cols9.Name = "col_s9";
            cols9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cols9.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            cols9.Width = 30;
            cols9.DataPropertyName = "s9";
            dgv_Details.Columns.Add(cols9);

            DataGridViewColumn cols10 = new DataGridViewTextBoxColumn();
            cols10.HeaderText = "10.";
            cols10.Name = "col_s10";
            cols10.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cols10.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            cols10.Width = 30;
            cols10.DataPropertyName = "s10";
            dgv_Details.Columns.Add(cols10);

            DataGridViewColumn cols11 = new DataGridViewTextBoxColumn();
            cols11.HeaderText = "11.";
            cols11.Name = "col_s11";
            cols11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cols11.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            cols11.Width = 30;
            cols11.DataPropertyName = "s11";
            dgv_Details.Columns.Add(cols11);

            DataGridViewColumn cols12 = new DataGridViewTextBoxColumn();
            cols12.HeaderText = "12.";
            cols12.Name = "col_s12";
            cols12.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cols12.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            cols12.Width = 30;
            cols12.DataPropertyName = "s12";
            dgv_Details.Columns.Add(cols12);

            DataGridViewColumn colbem1 = new DataGridViewTextBoxColumn();
            colbem1.HeaderText = "befreit ab";
            colbem1.Name = "col_befAb";
            colbem1.Width = 60;
            colbem1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            colbem1.DataPropertyName = "befreit_Ab";

            dgv_Details.Columns.Add(colbem1);

            

            DataGridViewColumn colbem2 = new DataGridViewTextBoxColumn();
            colbem2.HeaderText = "Info";
            colbem2.Name = "col_info";
            colbem2.Width = 60;
            colbem2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            colbem2.DataPropertyName = "Info";
            dgv_Details.Columns.Add(colbem2);

            DataGridViewColumn colbem3 = new DataGridViewTextBoxColumn();
            colbem3.HeaderText = "Datum-Info";
            colbem3.Name = "col_Datinfo";
            colbem3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            colbem3.DataPropertyName = "DatumInfo";

            dgv_Details.Columns.Add(colbem3);

            // Shows the editor's user id from the data, which CellFormatting displays as a user
            // name.
            DataGridViewColumn colUserInfo = new DataGridViewTextBoxColumn();
            colUserInfo.HeaderText = "Benutzer";
            colUserInfo.Name = "col_UserInfo";
            colUserInfo.Width = 60;
            colUserInfo.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            colUserInfo.DataPropertyName = "Bearbeitet_durch_id";

            dgv_Details.Columns.Add(colUserInfo);
            
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_löschen_Click(object sender, EventArgs e)
        {
            // Nothing is removed unless the user answers Yes; the context is not touched on No.
            if (MessageBox.Show("Wollen Sie wirklich alle markierten Einträge unwiederruflich löschen?", "Vorsicht!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                foreach (DataGridViewRow row in dgv_Details.SelectedRows)
                {
                    // Each selected grid row is bound to an Absenz from absenzliste; the matching
                    // entity is fetched from ctx.Absenzen by Absenz_id and removed.
                    var item = (Absenz)row.DataBoundItem;
                    // A failure on one row is shown and the loop goes on with the remaining
                    // selected rows.
                    try
                    {
                        Program.ctx.Absenzen.Remove(Program.ctx.Absenzen.Single(l => l.Absenz_id == item.Absenz_id));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }

                }

                try
                {
                    // All removals from the loop are written by this single SaveChanges; if it
                    // fails, the error is shown and the grid is still reloaded.
                    Program.ctx.SaveChanges();
                }

                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                // Reloads from the context so deleted rows vanish, then unchecking the box
                // disables the delete button through the binding set in the constructor.
                anzeigen();
                chk_sicherung.Checked = false;
                
            }
        }
    }
}
