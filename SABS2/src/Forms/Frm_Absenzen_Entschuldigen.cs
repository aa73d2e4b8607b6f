/*
 * Records excuses for one class's absences, one student at a time. A student grid on the left is
 * coloured red or green by whether every day-absence of that student is settled. A click there, or
 * a database alert, calls Anzeige_erneuern, which reloads the selected student from Program.ctx
 * and splits their Tagesabsenz list into an open grid and a settled grid. Both grids share one
 * column layout and one formatting handler that colours the hour cells. Double-clicking an open
 * row saves a new Absenz, and the button column opens a detail dialog. The constructor subscribes
 * to Program.TriggerRecipient.Alert, and btn_close_Click removes that subscription.
 */
using Devart.Data.PostgreSql;
using SABS2.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace SABS2.Forms
{
  /// <summary>
  /// Form that lists a class's students and, for the selected one, their open and excused
  /// day-absences side by side.
  /// </summary>
  public class Frm_Absenzen_Entschuldigen : Form
  {
    /// <summary>
    /// Class passed to the constructor; only its students and its Klassenbezeichnung are read.
    /// </summary>
    Entities.Klasse Klasse;
    /// <summary>
    /// Student whose absences are shown; Anzeige_erneuern replaces it with the instance held by
    /// Program.ctx on each refresh.
    /// </summary>
    Entities.Schueler Schueler;
    /// <summary>
    /// All day-absences of Schueler, rebuilt on every refresh; the two lists below are split from
    /// it.
    /// </summary>
    List<Tagesabsenz> taliste;
    /// <summary>
    /// Entries of taliste whose erledigt is true; data source of dgv_entsch.
    /// </summary>
    List < Tagesabsenz > taliste_entsch;
    /// <summary>
    /// Entries of taliste whose erledigt is false; data source of dgv_absenzen.
    /// </summary>
    List<Tagesabsenz> taliste_unentsch;

    private IContainer components;
    private BindingSource bs_Absenzen;
    private Button btn_close;
    private SplitContainer splitContainer1;
    private DataGridView dgv_absenzen;
    private DataGridView dgv_entsch;
    private BindingSource bs_entsch;
    private SplitContainer splitContainer2;
    private SplitContainer splitContainer3;
    private DataGridView dgv_schueler;
    private DataGridViewTextBoxColumn col_VollerName;
    private BindingSource bs_schueler;
    private GroupBox groupBox1;
    private GroupBox groupBox2;

    /// <summary>
    /// InitializeComponent must run before the binding sources are used. The columns must be added
    /// before the first Anzeige_erneuern because both grids have AutoGenerateColumns off and would
    /// otherwise show nothing.
    /// </summary>
    public Frm_Absenzen_Entschuldigen(Entities.Klasse _Klasse)
    {
      Klasse = _Klasse;
      InitializeComponent();

      this.Text = string.Format("Entschuldigungen für die  Klasse {0} erfassen", Klasse.Klassenbezeichnung);

      // Sorted by VollerName, so the first grid row, which Anzeige_erneuern selects by default, is
      // the first student alphabetically.
      bs_schueler.DataSource = Klasse.SchuelerinKlasse.OrderBy(s => s.VollerName).ToList();
      bs_schueler.ResetBindings(true);




      dgv_absenzen_Generate_Columns(dgv_absenzen);
      dgv_absenzen_Generate_Columns(dgv_entsch);
      Anzeige_erneuern();
      // From here, alerts from the database trigger a refresh. btn_close_Click is the only place
      // that detaches this handler.
      Program.TriggerRecipient.Alert += new PgSqlAlerterAlertEventHandler(recipient_Alert);
    }

    private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Refreshes everything for the selected student. Any exception, such as an empty student grid
    /// or no single match for the ASV_id, is only logged at Debug level, and the grids keep their
    /// previous contents.
    /// </summary>
    private void Anzeige_erneuern()
    {
      try
      {
        // With no selection but at least one row, the first row is chosen so SelectedRows[0] below
        // has something to read.
        if (dgv_schueler.SelectedRows.Count == 0 && dgv_schueler.Rows.Count > 0)
        {
          dgv_schueler.Rows[0].Selected = true;
        }
        Schueler = (Schueler)dgv_schueler.SelectedRows[0].DataBoundItem;
        // Fetches the student again from Program.ctx by ASV_id, so absences saved since the list
        // was built are included. Single throws if there is no match or more than one.
        Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == Schueler.ASV_id);


        taliste = Schueler.GetListTagesabsenzen();
        taliste_entsch = taliste.Where(t => t.erledigt == true).ToList();
        taliste_unentsch = taliste.Where(t => t.erledigt == false).ToList();


        // Re-runs dgv_schueler_CellFormatting so each student's red/green colour reflects the
        // reloaded data.
        bs_schueler.ResetBindings(true);


        // Mono's grid moves to the old position while binding; keep it inside the new list.
        bs_Absenzen.Position = Math.Min(bs_Absenzen.Position, taliste_unentsch.Count - 1);
        bs_Absenzen.DataSource = taliste_unentsch;
        bs_Absenzen.ResetBindings(true);


        // Settled entries go to the lower grid. The same column layout and formatting handler
        // serve both grids.
        bs_entsch.DataSource = taliste_entsch;
        bs_entsch.ResetBindings(true);
      }
      catch (Exception ex)
      {
        logger.Debug(ex.ToString());
      }



    }

    /// <summary>
    /// Owner-draw handler for a list box of Schueler items. The background is red with white text
    /// when any day-absence is not erledigt, otherwise green. The text colour is Textfarbe, or
    /// white when the item is selected. Errors, for example an index of -1 on an empty list, are
    /// logged and the item is left undrawn.
    /// </summary>
    private void lb_schueler_DrawItem(object sender, DrawItemEventArgs e)
    {
      // Draw the background and the focus rectangle

      try
      {
        ListBox lb = (ListBox)sender;
        Schueler schueler = ((Schueler)lb.Items[e.Index]);


        // Falls back to the placeholder text when ToString returns null.
        string strText = schueler.ToString() == null ? "<Leer>" : schueler.ToString(); // Text to be displayed by the combo box
        Brush myBrush = Brushes.Black;
        Brush myBkBrush = Brushes.White;
        Color myColor = e.ForeColor;
        Color myBkColor = e.BackColor;


        Color txtColor = SystemColors.ControlText;
        Brush bkBrush = Brushes.Black;
        txtColor = schueler.Textfarbe;
        if (e.State.HasFlag(DrawItemState.Selected))
        {
          txtColor = Color.White;
          bkBrush = Brushes.White;
        }

        Color bkColor;
        // All is true for an empty list, so a student with no absences is drawn green.
        if (!schueler.GetListTagesabsenzen().All(t => t.erledigt))
        {
          bkColor = Color.Red;
          txtColor = Color.White;
          bkBrush = Brushes.White;
        }
        else
        {
          bkColor = Color.Green;
        }

        e.DrawBackground();
        e.DrawFocusRectangle();
        TextRenderer.DrawText(e.Graphics, strText, e.Font, e.Bounds, txtColor, bkColor, TextFormatFlags.Default);


      }
      catch (Exception ex)
      {
        logger.Debug("Absenzen_Entschuldigen:" + Environment.NewLine + ex.ToString());
      }
    }

    /// <summary>
    /// Alerts may arrive on a thread other than the UI thread. Invoke runs the refresh
    /// synchronously on the form's thread, because grids and binding sources must only be touched
    /// there.
    /// </summary>
    private void recipient_Alert(object sender, PgSqlAlerterAlertEventArgs e)
    {

      if (InvokeRequired)
      {

        this.Invoke(new Action(() =>
        {
          Anzeige_erneuern();
        }));

        return;
      }

      Anzeige_erneuern();




    }

    private void btn_close_Click(object sender, EventArgs e)
    {
      // A new delegate for the same method and target compares equal, so this removes the handler
      // added in the constructor.
      Program.TriggerRecipient.Alert -= new PgSqlAlerterAlertEventHandler(recipient_Alert);
      Close();
    }


    /// <summary>
    /// Only the Details button column reacts. RowIndex is -1 for the header and is skipped. The
    /// dialog opens for the student at the date of the row's first Absenz.
    /// </summary>
    private void dgv_absenzen_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      DataGridView dgv = (DataGridView)sender;

      // wenn die Spalte ButtonColumn ist...
      if (dgv.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
      {
        if (e.RowIndex >= 0)
        {

          Tagesabsenz tabs = (Tagesabsenz)dgv.Rows[e.RowIndex].DataBoundItem;

          // Die schueler.Abgesenzen-Liste ist bereits in der Datenbank-Versoin der 
          // Klasse enthalten; allerdings nicht in der Listenversion, die der Grid-View als Source dient
          List<Absenz> abl = tabs.Absenzen;


          Frm_Absenzendetails frm = new Frm_Absenzendetails(tabs.Schueler, abl.First().datum_krank);
          frm.ShowDialog();


        }

      }

    }

    /// <summary>
    /// Adds the same columns, in the same order, to either grid: Details button, Datum, hours s1 to
    /// s12 and krank_bis. DataPropertyName must match a Tagesabsenz property. The names col_s1 to
    /// col_s12 are what dgv_absenzen_CellFormatting matches on, so renaming them stops the hour
    /// colouring.
    /// </summary>
    private void dgv_absenzen_Generate_Columns(DataGridView dg)
    {
      // Details button
      DataGridViewButtonColumn gcm = new DataGridViewButtonColumn();
      gcm.HeaderText = "";
      gcm.Name = "Details";
      gcm.Text = "...";
      gcm.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
      // Every button shows the fixed text "..." instead of a bound cell value.
      gcm.UseColumnTextForButtonValue = true;
      dg.Columns.Add(gcm);

      // datum
      DataGridViewColumn dtv2 = new DataGridViewTextBoxColumn();
      dtv2.DataPropertyName = "Datum";
      dtv2.HeaderText = "Datum";
      dtv2.Name = "col_Datum";
      dtv2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
      dg.Columns.Add(dtv2);

      // std 1
      DataGridViewColumn dtv = new DataGridViewTextBoxColumn();
      dtv.DataPropertyName = "s1";
      dtv.HeaderText = "1.";
      dtv.Name = "col_s1";
      dtv.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      dtv.Width = 28;
      dtv.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dg.Columns.Add(dtv);


      // std 2
      DataGridViewColumn dtv3 = new DataGridViewTextBoxColumn();
      dtv3.DataPropertyName = "s2";
      dtv3.HeaderText = "2.";
      dtv3.Name = "col_s2";
      dtv3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      dtv3.Width = 28;
      dtv3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dg.Columns.Add(dtv3);

      // std 3
      DataGridViewColumn dtv4 = new DataGridViewTextBoxColumn();
      dtv4.DataPropertyName = "s3";
      dtv4.HeaderText = "3.";
      dtv4.Name = "col_s3";
      dtv4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      dtv4.Width = 28;
      dtv4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dg.Columns.Add(dtv4);

      // std 4
      DataGridViewColumn dtv5 = new DataGridViewTextBoxColumn();
      dtv5.DataPropertyName = "s4";
      dtv5.HeaderText = "4.";
      dtv5.Name = "col_s4";
      dtv5.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      dtv5.Width = 28;
      dtv5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dg.Columns.Add(dtv5);

      // std 5
      DataGridViewColumn dtv6 = new DataGridViewTextBoxColumn();
      dtv6.DataPropertyName = "s5";
      dtv6.HeaderText = "5.";
      dtv6.Name = "col_s5";
      dtv6.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      dtv6.Width = 28;
      dtv6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dg.Columns.Add(dtv6);

      // std 6
      DataGridViewColumn dtv7 = new DataGridViewTextBoxColumn();
      dtv7.DataPropertyName = "s6";
      dtv7.HeaderText = "6.";
      dtv7.Name = "col_s6";
      dtv7.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      dtv7.Width = 28;
      dtv7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dg.Columns.Add(dtv7);

      // std 7
      DataGridViewColumn dtv8 = new DataGridViewTextBoxColumn();
      dtv8.DataPropertyName = "s7";
      dtv8.HeaderText = "7.";
      dtv8.Name = "col_s7";
      dtv8.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      dtv8.Width = 28;
      dtv8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dg.Columns.Add(dtv8);

      // std 8
      DataGridViewColumn dtv9 = new DataGridViewTextBoxColumn();
      dtv9.DataPropertyName = "s8";
      dtv9.HeaderText = "8.";
      dtv9.Name = "col_s8";
      dtv9.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      dtv9.Width = 28;
      dtv9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dg.Columns.Add(dtv9);

      // std 9
      DataGridViewColumn dtv10 = new DataGridViewTextBoxColumn();
      dtv10.DataPropertyName = "s9";
      dtv10.HeaderText = "9.";
      dtv10.Name = "col_s9";
      dtv10.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      dtv10.Width = 28;
      dtv10.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dg.Columns.Add(dtv10);

      // std 10
      DataGridViewColumn dtv11 = new DataGridViewTextBoxColumn();
      dtv11.DataPropertyName = "s10";
      dtv11.HeaderText = "10.";
      dtv11.Name = "col_s10";
      dtv11.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      dtv11.Width = 28;
      dtv11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dg.Columns.Add(dtv11);

      // std 11
      DataGridViewColumn dtv12 = new DataGridViewTextBoxColumn();
      dtv12.DataPropertyName = "s11";
      dtv12.HeaderText = "11.";
      dtv12.Name = "col_s11";
      dtv12.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      dtv12.Width = 28;
      dtv12.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dg.Columns.Add(dtv12);

      // std 12
      DataGridViewColumn dtv13 = new DataGridViewTextBoxColumn();
      dtv13.DataPropertyName = "s12";
      dtv13.HeaderText = "12.";
      dtv13.Name = "col_s12";
      dtv13.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      dtv13.Width = 28;
      dtv13.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dg.Columns.Add(dtv13);

      // krank bis
      DataGridViewColumn dtv1 = new DataGridViewTextBoxColumn();
      dtv1.DataPropertyName = "krank_bis";
      dtv1.HeaderText = "krank bis";
      dtv1.Name = "colbis";
      dtv1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      dtv1.Width = 50;
      dtv1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dg.Columns.Add(dtv1);
    }


    /// <summary>
    /// Handles formatting for both absence grids. Every cell gets the row's Infos as its tooltip,
    /// and rows marked InternAbwesend are shown in grey italics. The hour cells also take their
    /// background from the bound Stundenanzeige.
    /// </summary>
    private void dgv_absenzen_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {

      DataGridView dg = (DataGridView)sender;

      DataGridViewCell cell = dg.Rows[e.RowIndex].Cells[e.ColumnIndex];

      // Die Infos zur Krankmeldung (wie sie aus der ASV kamen) als ToolTipText an jede Zelle der Zeile schreiben
      // So kann man sie bei Bedarf abrufen
      try
      {
        // A failed cast or a missing bound item is swallowed, so the tooltip and grey style are
        // simply left out.
        Tagesabsenz tabs = (Tagesabsenz)dg.Rows[e.RowIndex].DataBoundItem;
        cell.ToolTipText = tabs.Infos;


        if (tabs.InternAbwesend)
        {
          e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Italic);
          e.CellStyle.ForeColor = Color.DarkGray;
        }
      }
      catch (Exception)
      {

        // Die Exception kommt, wenn eine User-Gruppe mit einer ungeeigneten Klasse aufgerufen wird...also eine Deutsch-Gruppe mit einer Englischklasse
      }





      // Only the twelve hour columns hold Stundenanzeige values. Datum, krank_bis and the button
      // column skip the cast below.
      if (dg.Columns[e.ColumnIndex].Name == "col_s1" |
          dg.Columns[e.ColumnIndex].Name == "col_s2" |
          dg.Columns[e.ColumnIndex].Name == "col_s3" |
          dg.Columns[e.ColumnIndex].Name == "col_s4" |
          dg.Columns[e.ColumnIndex].Name == "col_s5" |
          dg.Columns[e.ColumnIndex].Name == "col_s6" |
          dg.Columns[e.ColumnIndex].Name == "col_s7" |
          dg.Columns[e.ColumnIndex].Name == "col_s8" |
          dg.Columns[e.ColumnIndex].Name == "col_s9" |
          dg.Columns[e.ColumnIndex].Name == "col_s10"|
          dg.Columns[e.ColumnIndex].Name == "col_s11"|
          dg.Columns[e.ColumnIndex].Name == "col_s12")
      {
        Stundenanzeige st = (Stundenanzeige)e.Value;



        // Only white, yellow, red and green are carried over. For example, a Farbe of Color.Blue
        // leaves the grid's default background.
        if (st.Farbe == Color.White)
        {
          e.CellStyle.BackColor = Color.White;
        }


        if (st.Farbe == Color.Yellow)
        {
          e.CellStyle.BackColor = Color.Yellow;

        }


        if (st.Farbe == Color.Red)
        {
          e.CellStyle.BackColor = Color.Red;
        }


        if (st.Farbe == Color.Green)
        {
          e.CellStyle.BackColor = Color.Green;
        }

      }
    }

    /// <summary>
    /// Die Anzeige der Absenzen eines Schuelers reagiert auf die Form des Mouse-Klickens, um bei den HitTests Zellen oder Zeilen auszuwaehlen 
    /// bzw die letzte auswahl aufzuheben.
    /// 
    /// Es wird auf einen Right_MouseDown-Click reagiert.
    /// 
    /// Dieser Click hebt die Zeilen-Auswahl auf und wenn er eben nicht in das leere, sondern auf eine gefuellte Zelle clickt, wird die Zeile ausgewaehlt.
    /// 
    /// Die der Zeile entsprechenden Zellen werden automatisch mitausgewaehlt.
    /// 
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgv_absenzen_MouseDown(object sender, MouseEventArgs e)
    {
      // Select a row on right click
      if (e.Button == MouseButtons.Right)
      {
        // Selection is cleared even when the click hits a header or empty space; a row is then
        // selected only when a cell was hit.
        try
        {
          DataGridView dgv = (DataGridView)sender;

          dgv.ClearSelection();
          DataGridView.HitTestInfo info = dgv.HitTest(e.X, e.Y);

          // If the hit is outside the grid, the row will be -1.
          if (info.Type == DataGridViewHitTestType.Cell) // if clicked in cell
          {
            dgv.Rows[info.RowIndex].Selected = true;
          }
        }
        catch (Exception ex)
        {
          logger.Error(ex.ToString());
        }



      }
    }

    /// <summary>
    /// Creates and saves one Absenz for the double-clicked day. With Ctrl held it is an Attest.
    /// Without Ctrl the user is asked only on days with Attestpflicht; otherwise it is
    /// entschuldigt. A double click on the header gives RowIndex -1; the resulting exception, like
    /// a save failure, ends in the outer catch and is logged.
    /// </summary>
    private void dgv_absenzen_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {


      try
      {
        DataGridView dgv = (DataGridView)sender;

        Tagesabsenz tab = (Tagesabsenz)dgv.Rows[e.RowIndex].DataBoundItem;

        Entities.Schueler sch = tab.Schueler;

        // Absenz erstellen
        Absenz ab = new Absenz();

        // Strg gedrückt: Art der Entschuldigung = Attest
        if ((ModifierKeys & Keys.Control) == Keys.Control)
        {
          ab.Art = Absenzenart.Attest;
        }
        else // ohne Strg: Art der Entschuldigung = Attest oder Telefon
        {

          // Without Ctrl, the user is asked only on days with Attestpflicht. On all other days a
          // phone excuse (entschuldigt) is recorded.
          if (sch.hat_Attestpflicht(tab.Datum))
          {
            if (MessageBox.Show("Für diesen Tag hat der Schüler Attestpflicht! Handelt es sich bei der Entschuldigung um ein Attest?", "Attest?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

              ab.Art = Absenzenart.Attest;
            }
            else
            {
              ab.Art = Absenzenart.entschuldigt;
            }


          }
          else
          {
            ab.Art = Absenzenart.entschuldigt;

          }


        }

        // Records who entered the excuse and on which day, as today's date without time.
        // datum_krank is the day the student was absent.
        ab.Bearbeitet_durch_id = Program.AngemeldeterUser.User_id;
        ab.DatumInfo = DateTime.Now.Date;
        ab.datum_krank = tab.Datum;


        // Anwesenheit zurücksetzen
        ab.s1 = tab.s1.Text == "X";
        // Each hour flag is true only where the row's cell text is "X". For example, a row showing
        // X in hours 3 and 4 yields s3 = s4 = true and all other flags false.
        ab.s2 = tab.s2.Text == "X";
        ab.s3 = tab.s3.Text == "X";
        ab.s4 = tab.s4.Text == "X";
        ab.s5 = tab.s5.Text == "X";
        ab.s6 = tab.s6.Text == "X";
        ab.s7 = tab.s7.Text == "X";
        ab.s8 = tab.s8.Text == "X";
        ab.s9 = tab.s9.Text == "X";
        ab.s10 = tab.s10.Text == "X";
        ab.s11 = tab.s11.Text == "X";
        ab.s12 = tab.s12.Text == "X";


        // The student is looked up in Program.ctx so the new Absenz points to the entity that
        // context tracks, not to the object carried by the grid row.
        ab.Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == sch.ASV_id);

        Program.ctx.Absenzen.Add(ab);

        try
        {
          Program.ctx.SaveChanges();
        }
        catch (Exception)
        {
          // Detaching the unsaved Absenz keeps a later SaveChanges on the shared context from
          // trying to insert it again. The rethrow passes the error to the outer handler for
          // logging.
          Program.ctx.Absenzen.Remove(ab);
          MessageBox.Show("Die Entschuldigung konnte nicht gespeichert werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
          throw;
        }


      }
      catch (Exception ex)
      {
        logger.Error("Absenzenanzeige: " + ex.ToString());
      }
    }

    /// <summary>
    /// Any click in the student grid reloads the view for whichever row is selected at that moment.
    /// </summary>
    private void dataGridView1_Click(object sender, EventArgs e)
    {
      Anzeige_erneuern();
    }

    /// <summary>
    /// Colours each student row red when at least one Tagesabsenz is not erledigt, otherwise green.
    /// For example, three absences all settled give green, one open gives red, and none at all
    /// gives green, because All is true on an empty list.
    /// </summary>
    private void dgv_schueler_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      DataGridView dgv = (DataGridView)sender;
      Schueler schueler = (Schueler)dgv.Rows[e.RowIndex].DataBoundItem;
      if (!schueler.GetListTagesabsenzen().All(t => t.erledigt))
      {
        e.CellStyle.BackColor = Color.Red;
        return;
      } else
      {
        e.CellStyle.BackColor = Color.Green;      
      }
    }

    /// <summary>
    /// Same behaviour as dgv_absenzen_CellContentClick, for the grid of excused absences.
    /// </summary>
    private void dgv_entsch_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      DataGridView dgv = (DataGridView)sender;

      // wenn die Spalte ButtonColumn ist...
      if (dgv.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
      {
        if (e.RowIndex >= 0)
        {

          Tagesabsenz tabs = (Tagesabsenz)dgv.Rows[e.RowIndex].DataBoundItem;
          List<Absenz> abl = tabs.Absenzen; 


          Frm_Absenzendetails frm = new Frm_Absenzendetails(tabs.Schueler, abl.First().datum_krank);
          frm.ShowDialog();


        }

      }
    }

    /// <summary>
    /// Only calls Anzeige_erneuern.
    /// </summary>
    private void tr()
    {
      Anzeige_erneuern();
    }

    /// <summary>
    /// Disposes the container that owns the three binding sources before the base form's own
    /// cleanup.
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
    /// Builds the layout. splitContainer2 puts the student grid and close button on the left and
    /// splitContainer1 on the right, which stacks the open-absence grid above the excused grid. It
    /// also wires the grid events: both absence grids share dgv_absenzen_CellFormatting, and a
    /// click on the student grid triggers a refresh.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.bs_Absenzen = new System.Windows.Forms.BindingSource(this.components);
      this.btn_close = new System.Windows.Forms.Button();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.dgv_absenzen = new System.Windows.Forms.DataGridView();
      this.dgv_entsch = new System.Windows.Forms.DataGridView();
      this.bs_entsch = new System.Windows.Forms.BindingSource(this.components);
      this.splitContainer2 = new System.Windows.Forms.SplitContainer();
      this.splitContainer3 = new System.Windows.Forms.SplitContainer();
      this.dgv_schueler = new System.Windows.Forms.DataGridView();
      this.col_VollerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.bs_schueler = new System.Windows.Forms.BindingSource(this.components);
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      ((System.ComponentModel.ISupportInitialize)(this.bs_Absenzen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgv_absenzen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgv_entsch)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bs_entsch)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
      this.splitContainer2.Panel1.SuspendLayout();
      this.splitContainer2.Panel2.SuspendLayout();
      this.splitContainer2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
      this.splitContainer3.Panel1.SuspendLayout();
      this.splitContainer3.Panel2.SuspendLayout();
      this.splitContainer3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgv_schueler)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bs_schueler)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // btn_close
      // 
      this.btn_close.Location = new System.Drawing.Point(16, 12);
      this.btn_close.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.btn_close.Name = "btn_close";
      this.btn_close.Size = new System.Drawing.Size(100, 28);
      this.btn_close.TabIndex = 1;
      this.btn_close.Text = "Schließen";
      this.btn_close.UseVisualStyleBackColor = true;
      this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.Location = new System.Drawing.Point(0, 0);
      this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
      this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
      this.splitContainer1.Size = new System.Drawing.Size(858, 698);
      this.splitContainer1.SplitterDistance = 347;
      this.splitContainer1.SplitterWidth = 5;
      this.splitContainer1.TabIndex = 2;
      // 
      // dgv_absenzen
      // 
      this.dgv_absenzen.AllowUserToAddRows = false;
      this.dgv_absenzen.AllowUserToDeleteRows = false;
      this.dgv_absenzen.AutoGenerateColumns = false;
      this.dgv_absenzen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgv_absenzen.DataSource = this.bs_Absenzen;
      this.dgv_absenzen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgv_absenzen.Location = new System.Drawing.Point(3, 18);
      this.dgv_absenzen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.dgv_absenzen.Name = "dgv_absenzen";
      this.dgv_absenzen.ReadOnly = true;
      this.dgv_absenzen.Size = new System.Drawing.Size(852, 326);
      this.dgv_absenzen.TabIndex = 1;
      this.dgv_absenzen.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_absenzen_CellContentClick);
      this.dgv_absenzen.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_absenzen_CellDoubleClick);
      this.dgv_absenzen.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_absenzen_CellFormatting);
      this.dgv_absenzen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_absenzen_MouseDown);
      // 
      // dgv_entsch
      // 
      this.dgv_entsch.AllowUserToAddRows = false;
      this.dgv_entsch.AllowUserToDeleteRows = false;
      this.dgv_entsch.AutoGenerateColumns = false;
      this.dgv_entsch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgv_entsch.DataSource = this.bs_entsch;
      this.dgv_entsch.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgv_entsch.Location = new System.Drawing.Point(3, 18);
      this.dgv_entsch.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.dgv_entsch.Name = "dgv_entsch";
      this.dgv_entsch.ReadOnly = true;
      this.dgv_entsch.Size = new System.Drawing.Size(852, 325);
      this.dgv_entsch.TabIndex = 2;
      this.dgv_entsch.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_entsch_CellContentClick);
      this.dgv_entsch.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_absenzen_CellFormatting);
      // 
      // splitContainer2
      // 
      this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer2.Location = new System.Drawing.Point(0, 0);
      this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.splitContainer2.Name = "splitContainer2";
      this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
      this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
      this.splitContainer2.Size = new System.Drawing.Size(1109, 698);
      this.splitContainer2.SplitterDistance = 246;
      this.splitContainer2.SplitterWidth = 5;
      this.splitContainer2.TabIndex = 3;
      // 
      // splitContainer3
      // 
      this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.splitContainer3.Location = new System.Drawing.Point(0, 0);
      this.splitContainer3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.splitContainer3.Name = "splitContainer3";
      this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.splitContainer3.Panel1.Controls.Add(this.dgv_schueler);
      this.splitContainer3.Panel2.Controls.Add(this.btn_close);
      this.splitContainer3.Size = new System.Drawing.Size(246, 698);
      this.splitContainer3.SplitterDistance = 648;
      this.splitContainer3.SplitterWidth = 5;
      this.splitContainer3.TabIndex = 0;
      // 
      // dgv_schueler
      // 
      this.dgv_schueler.AllowUserToAddRows = false;
      this.dgv_schueler.AllowUserToDeleteRows = false;
      this.dgv_schueler.AllowUserToResizeColumns = false;
      this.dgv_schueler.AllowUserToResizeRows = false;
      this.dgv_schueler.AutoGenerateColumns = false;
      this.dgv_schueler.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgv_schueler.ColumnHeadersVisible = false;
      this.dgv_schueler.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_VollerName});
      this.dgv_schueler.DataSource = this.bs_schueler;
      this.dgv_schueler.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgv_schueler.Location = new System.Drawing.Point(0, 0);
      this.dgv_schueler.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.dgv_schueler.Name = "dgv_schueler";
      this.dgv_schueler.ReadOnly = true;
      this.dgv_schueler.RowHeadersVisible = false;
      this.dgv_schueler.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgv_schueler.Size = new System.Drawing.Size(246, 648);
      this.dgv_schueler.TabIndex = 0;
      this.dgv_schueler.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_schueler_CellFormatting);
      this.dgv_schueler.Click += new System.EventHandler(this.dataGridView1_Click);
      // 
      // col_VollerName
      // 
      this.col_VollerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.col_VollerName.DataPropertyName = "VollerName";
      this.col_VollerName.HeaderText = "Name";
      this.col_VollerName.Name = "col_VollerName";
      this.col_VollerName.ReadOnly = true;
      this.col_VollerName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.dgv_absenzen);
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox1.Location = new System.Drawing.Point(0, 0);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(858, 347);
      this.groupBox1.TabIndex = 2;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "fehlende Entschuldigungen - per Doppelklick erfassen (bei gedrückter Strg-Taste: Attest)";
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.dgv_entsch);
      this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox2.Location = new System.Drawing.Point(0, 0);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(858, 346);
      this.groupBox2.TabIndex = 3;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "abgegebene Entschuldigungen";
      // 
      // Frm_Absenzen_Entschuldigen
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1109, 698);
      this.ControlBox = false;
      this.Controls.Add(this.splitContainer2);
      this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.Name = "Frm_Absenzen_Entschuldigen";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "Entschuldigungen per Doppelklick erfassen (bei gedrückter Strg-Taste: Attest)";
      ((System.ComponentModel.ISupportInitialize)(this.bs_Absenzen)).EndInit();
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgv_absenzen)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgv_entsch)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bs_entsch)).EndInit();
      this.splitContainer2.Panel1.ResumeLayout(false);
      this.splitContainer2.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
      this.splitContainer2.ResumeLayout(false);
      this.splitContainer3.Panel1.ResumeLayout(false);
      this.splitContainer3.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
      this.splitContainer3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgv_schueler)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bs_schueler)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      this.ResumeLayout(false);

    }
  }
}
