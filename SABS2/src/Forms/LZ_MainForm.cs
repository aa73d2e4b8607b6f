/*
 * Shows one class's week as seven day panels, Monday to Sunday, next to the class's student list,
 * and records absences and lateness by dragging a student onto a day. heute_anzeigen works out the
 * Monday and Sunday of a week and stores each day's date in the Tag of its GroupBox.
 * Absenzen_pro_Tag_anzeigen then rebinds every day grid to Tagesabsenz rows and every day ListBox
 * to Verspaetung rows from Program.ctx; each control finds its date by walking up to that
 * GroupBox. A drop on a grid saves an Absenz, and a drop on a list saves a Verspaetung after
 * asking for minutes. Alerts from Program.TriggerRecipient reload the week unless alert_pause is
 * set. The constructor must fill the combo and set the week before it selects the class, because
 * the combo handler reads dat_ab.Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;
using System.Drawing;
using System.Linq.Expressions;
using Devart.Data.PostgreSql;
using SABS2.NMTransfer;
using NLog;

namespace SABS2.Forms
{
    public partial class LZ_MainForm : Form
    {
        /// <summary>
        /// One NLog logger shared by every instance of the form; the handlers below send caught
        /// exceptions to it at Debug, Error or Fatal level.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Set only while the quick excuse dialog is open, so recipient_Alert returns at once
        /// instead of reloading the week underneath that modal dialog; the finally block in
        /// schnellToolStripMenuItem_Click clears it again.
        /// </summary>
        private bool alert_pause;
        /// <summary>
        /// Set by every close path before or during closing; lb_schueler_DrawItem returns early
        /// while it is true, so owner drawing stops once the form is going away.
        /// </summary>
        private bool schliest;
        /// <summary>
        /// The class currently shown. The combo handler replaces it, each Tag_anzeigen call
        /// re-reads it from Program.ctx by KlassenID, and the report, transfer and excuse menu
        /// items all act on it.
        /// </summary>
        private Klasse Klasse;
        /// <summary>
        /// The classes offered in cmb_Klasse; the constructor replaces this empty list with the
        /// caller's list, and the combo index of a class equals its index here.
        /// </summary>
        private List<Klasse> Klassenzugriff = new List<Klasse>();

        /// <summary>
        /// _Klasse is the class shown first, and _Klassenzugriff holds the classes the user may
        /// switch to. eigenes_Fenster chooses between the standalone window and the embedded form,
        /// which changes the chrome and whether the course view is enabled.
        /// </summary>
        public LZ_MainForm(Klasse _Klasse, Boolean eigenes_Fenster, List<Klasse> _Klassenzugriff)
        {
            // Must run first, because the lines below fill cmb_Klasse, toggle menu items and walk
            // tableLayoutPanel1, all of which the designer creates.
            InitializeComponent();
            Klasse = _Klasse;
            Klassenzugriff = _Klassenzugriff;
          
            // If the starting class is not in the list, it is appended to the passed list and a
            // sorted copy replaces the field, ordered by Jahrgangsstufe and then
            // Klassenbezeichnung. For example, stages 7 and 8 plus a starting class of stage 5
            // become 5, 7, 8, so the starting class is always selectable.
            if (!Klassenzugriff.Any(k => k.KlassenID == Klasse.KlassenID))
            {
                Klassenzugriff.Add(Klasse);
                Klassenzugriff = Klassenzugriff.OrderBy(k => k.Jahrgangsstufe).ThenBy(k => k.Klassenbezeichnung).ToList();
            }

            //Liste der Klassen befüllen
            int element;
            // Items are added in list order, so the index that FindIndex returns below is also the
            // matching combo index.
            foreach(Klasse kl in Klassenzugriff)
            {
                cmb_Klasse.Items.Add(kl);
            }
            // The starting class is always present after the check above, so element is a valid
            // index. It is applied only as the last step of the constructor, because the combo
            // handler needs the week dates first.
            element = Klassenzugriff.FindIndex(k => k.KlassenID == Klasse.KlassenID);

            //Kursansicht nur für Lehrer und Oberstufen verfügbar
            if (Program.ctx.Kurse.Count() > 0)
            {

                // With courses present, users without a teacher record get the course view only
                // when the form is embedded (eigenes_Fenster false). Teachers get it only in the
                // standalone window and only if they have courses.
                if (Program.AngemeldeterUser.Lehrer == null & !eigenes_Fenster)
                {
                    kursansichtToolStripMenuItem.Enabled = true;
                }

                else if (Program.AngemeldeterUser.Lehrer == null & eigenes_Fenster)
                {
                    kursansichtToolStripMenuItem.Enabled = false;
                }

                else if (Program.AngemeldeterUser.Lehrer.UnterrichteteKurse != null & eigenes_Fenster) // Lehrer mit Kursen
                {
                    // A teacher whose course collection exists but is empty gets the item
                    // disabled, the same as a teacher with no collection at all.
                    if (Program.AngemeldeterUser.Lehrer.UnterrichteteKurse.Count > 0)
                    {
                        kursansichtToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        kursansichtToolStripMenuItem.Enabled = false;
                    }
                }

                else
                {
                    // Reached by teachers in the embedded form and by teachers whose
                    // UnterrichteteKurse is null in the standalone window.
                    kursansichtToolStripMenuItem.Enabled = false;
                }
            }

            else
            {
                // With no rows in Program.ctx.Kurse, the course view stays disabled for every user
                // and window mode.
                kursansichtToolStripMenuItem.Enabled = false;
            }

            // eigenes_Fenster marks the standalone window: taskbar entry and file menu. The
            // embedded form shows its own close button instead.
            this.ShowIcon = eigenes_Fenster;
            this.ShowInTaskbar = eigenes_Fenster;
            this.ControlBox = true;
            btn_close.Visible = !eigenes_Fenster;
            dateiToolStripMenuItem.Visible = eigenes_Fenster;
            
            // The alerter is shared application-wide, so the handler is removed again on
            // FormClosed. The new delegate in the removal has the same target and method, which is
            // enough for delegate removal to match the one added here.
            Program.TriggerRecipient.Alert += new PgSqlAlerterAlertEventHandler(recipient_Alert);
            this.FormClosed += (s, args) => Program.TriggerRecipient.Alert -= new PgSqlAlerterAlertEventHandler(recipient_Alert);

            // Runs before any week dates exist; it only sets the title and the student list,
            // neither of which needs a date.
            Schüler_anzeigen();

            //Initialisieren der DataGridViews für die Absenzen

            foreach (Control control in tableLayoutPanel1.Controls)
            {

                // The exact type check skips btn_close and label1, which share the table. Only
                // GroupBoxes take part, and each one's contents get the same columns and handlers.
                if (control.GetType() == typeof(GroupBox))
                {
                    GroupBox grp = (GroupBox)control;

                    foreach (Control tgrp in grp.Controls)
                    {
                        if (tgrp.GetType() == typeof(DataGridView))
                        {
                            DataGridView tdgv = (DataGridView)tgrp;
                            // The grids keep AutoGenerateColumns false, so their columns come only
                            // from this call; the handlers are shared, and each one works out its
                            // day from the sender.
                            DGV_Absenzen_Generate_Columns(tdgv);
                           
                            tdgv.CellFormatting += new DataGridViewCellFormattingEventHandler(DG_CellFormatting);
                            tdgv.CellContentClick += new DataGridViewCellEventHandler(DG_CellContentClick);
                            tdgv.DragEnter += new DragEventHandler(DG_DragEnter);
                            tdgv.DragDrop += new DragEventHandler(DG_DragDrop);
                            tdgv.MouseDown += new MouseEventHandler(DG_MouseDown);
                        }

                        if (tgrp.GetType() == typeof(SplitContainer))
                        {
                            SplitContainer sc = (SplitContainer)tgrp;
                            // Each SplitContainer holds the day's grid as the first control of
                            // Panel1 and the lateness ListBox in Panel2 (Mono orders the panels in
                            // sc.Controls differently, so they are named). This
                            // cast and the one on the next ListBox line depend on that layout from
                            // the designer.
                            DataGridView tdgv = (DataGridView)sc.Panel1.Controls[0];
                            // Same setup as for a grid placed directly in a GroupBox, so both
                            // layouts behave the same.
                            DGV_Absenzen_Generate_Columns(tdgv);
                    
                            tdgv.CellFormatting += new DataGridViewCellFormattingEventHandler(DG_CellFormatting);
                            tdgv.CellContentClick += new DataGridViewCellEventHandler(DG_CellContentClick);
                            tdgv.DragEnter += new DragEventHandler(DG_DragEnter);
                            tdgv.DragDrop += new DragEventHandler(DG_DragDrop);
                            tdgv.MouseDown += new MouseEventHandler(DG_MouseDown);

                            //ListBoxen vorbereiten
                            ListBox lb = (ListBox)sc.Panel2.Controls[0];
                            // Day lists accept drops from lb_schueler; a drop there records a
                            // lateness instead of an absence.
                            lb.AllowDrop = true;
                            lb.DragEnter += new DragEventHandler(LB_DragEnter);
                            lb.DragDrop += new DragEventHandler(LB_DragDrop);
                        }

                    }
                }
            }

            // Fills dat_ab.Tag and the GroupBox Tags. This must come before the next line, because
            // selecting a class fires cmb_Klasse_SelectedIndexChanged, which unboxes dat_ab.Tag as
            // a DateTime and would throw while it is still unset.
            heute_anzeigen(DateTime.Now.Date);
            // Fires the combo handler, which loads the students and the week again for the
            // selected class.
            cmb_Klasse.SelectedIndex = element;
        }

        private void DG_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click selects the row under the pointer, so the shared context menu acts on
            // SelectedRows[0] of that grid (Mono's grid then keeps only the clicked cell selected,
            // so the menu falls back to the current row, the clicked one).
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    DataGridView dgv = (DataGridView)sender;
                    // Clears any earlier selection so that at most one row, the clicked one, is
                    // selected when the shared context menu opens.
                    dgv.ClearSelection();

                    DataGridView.HitTestInfo hit = dgv.HitTest(e.X, e.Y);
                    // A click on a header, a row header or empty grid space leaves nothing
                    // selected, and the context menu then falls back to CurrentRow.
                    if (hit.Type == DataGridViewHitTestType.Cell)
                    {
                        dgv.Rows[hit.RowIndex].Selected = true;
                    }
                }
                catch (Exception ex)
                {
                    // A failed hit test or selection is only logged, and the right-click continues
                    // without a selected row.
                    logger.Error(ex.ToString());
                }

            }
        }

        /// <summary>
        /// Builds the window title from the class name and the class leader's names, then binds the
        /// class's students sorted by VollerName. ToList takes a snapshot, so later changes to
        /// SchuelerinKlasse show only after the next call.
        /// </summary>
        private void Schüler_anzeigen()
        {
            this.Text = Klasse.Klassenbezeichnung + " - Klassenleiter: " + Klasse.Klassenleiter.Nachname + ", " + Klasse.Klassenleiter.Vorname;
            bs_schueler.DataSource = Klasse.SchuelerinKlasse.OrderBy(s => s.VollerName).ToList();
            // Passing true treats the list as possibly reshaped, so lb_schueler drops its items
            // and owner-draws them again from the new snapshot.
            bs_schueler.ResetBindings(true);
        }

        /// <summary>
        /// Drop target for the day lateness lists. It reloads the dropped student from Program.ctx,
        /// takes the date from the enclosing GroupBox, asks for minutes and saves a new
        /// Verspaetung.
        /// </summary>
        private void LB_DragDrop(object sender, DragEventArgs e)
        {
            Schueler _schueler;
            ListBox sender_lb = (ListBox)sender;
            
            try
            {
                // Reads the payload under the first format the drag offers; lb_schueler_MouseDown
                // passes a Schueler object. Any other payload fails the cast and lands in the
                // catch.
                object tschueler = e.Data.GetData(e.Data.GetFormats()[0]);
                _schueler = (Schueler)tschueler;
                // The student is looked up again by ASV_id, so the new record refers to the
                // instance tracked by Program.ctx; Single throws when no student or several
                // students match.
                _schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == _schueler.ASV_id);
            }
            catch (Exception) //Kann passieren, wenn der Schüler nicht in der gleichen Klasse ist!
            {   
                MessageBox.Show("Fehler beim Einfügen");
                return;
            }

            Control parent = sender_lb;
            // From a day list, the walk goes ListBox, then split panel, then SplitContainer, then
            // GroupBox, whose Tag heute_anzeigen set to that day's date.
            while (parent.GetType() != typeof(GroupBox))
            {
                parent = parent.Parent; 
            }

            //finde das Datum in den Tags der Gruppe.
            DateTime einfügeDatum;
            einfügeDatum = (DateTime)((GroupBox)parent).Tag;

            Verspaetung newVerspaetung = new Verspaetung();
            newVerspaetung.Schueler = _schueler;
            // The Tag holds a date without a time of day, because heute_anzeigen only receives
            // dates. Tag_anzeigen(ListBox) matches Zeitpunkt against that date exactly, so a time
            // part here would keep the entry out of the list.
            newVerspaetung.Zeitpunkt = einfügeDatum;
            newVerspaetung.MitGrund = false;
            // The logged-in user is stored as Erfasser_id for every lateness created here.
            newVerspaetung.Erfasser_id = Program.AngemeldeterUser.User_id;


            Frm_Minuten_Auswahl NewMinutes = new Frm_Minuten_Auswahl();
            // Minuten_erfassen returning 0 is taken as cancel, and nothing is added to the
            // context.
            int _Minuten = NewMinutes.Minuten_erfassen();

            if (_Minuten == 0)
            {
                return;
            }

            else
            {
                newVerspaetung.Minuten = _Minuten;
            }


            try
            {
                // Add and SaveChanges share one try block, so a failed save drops the entry
                // straight away.
                Program.ctx.Verspaetungen.Add(newVerspaetung);
                Program.ctx.SaveChanges();
            }
            catch (Exception ex)
            {
                // Program.ctx is shared by the whole application; removing the failed entity keeps
                // a later SaveChanges elsewhere from trying to insert it again.
                Program.ctx.Verspaetungen.Remove(newVerspaetung);
                MessageBox.Show("Fehler beim Einfügen der Verspätung" + Environment.NewLine + ex.ToString());
            }

        }

        /// <summary>
        /// Permits Copy only when the payload casts to Schueler; with None the DragDrop event does
        /// not fire. A drag that offers no formats makes the index access throw, which also ends in
        /// None.
        /// </summary>
        private void LB_DragEnter(object sender, DragEventArgs e)
        {
            Boolean ok = false;
            try
            {
                object tschueler = e.Data.GetData(e.Data.GetFormats()[0]);
                Schueler s = (Schueler)tschueler;
                ok = true;
            }
            catch (Exception)
            {
            }

            if (ok)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Reloads the displayed week whenever the shared alerter raises an alert, except while
        /// alert_pause is set.
        /// </summary>
        public void recipient_Alert(object sender, PgSqlAlerterAlertEventArgs e)
        {
            if(alert_pause)
            {
                return;
            }

            // The alert may be raised outside the UI thread, so the reload is marshalled with
            // Invoke, which blocks the calling thread until each UI call returns.
            if (this.InvokeRequired)
            {
                // Reusing dat_ab.Tag keeps the week the user is looking at, instead of jumping
                // back to today.
                this.Invoke(new Action(() => heute_anzeigen((DateTime)dat_ab.Tag)));
                this.Invoke(new Action(() => Absenzen_pro_Tag_anzeigen()));
            }
            else
            {
                heute_anzeigen((DateTime)dat_ab.Tag);
                Absenzen_pro_Tag_anzeigen();
            }
        }

        /// <summary>
        /// Drop target for the day grids. It creates a one-day Absenz for the dropped student with
        /// all twelve hour flags s1 to s12 set. Holding Ctrl at the drop asks frm_Stundenauswahl
        /// for the hours instead.
        /// </summary>
        private void DG_DragDrop(object sender, DragEventArgs e)
        {
            Schueler _schueler;
            DataGridView sender_dgv = (DataGridView)sender;
            
            try
            {
                object tschueler = e.Data.GetData(e.Data.GetFormats()[0]);
                _schueler = (Schueler)tschueler;
                _schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == _schueler.ASV_id);
            }
            catch (Exception) //Kann passieren, wenn der Schüler nicht in der gleichen Klasse ist!
            {   
                MessageBox.Show("Fehler beim Einfügen");
                return;
            }

            Control parent = sender_dgv;
            while (parent.GetType() != typeof(GroupBox))
            {
                parent = parent.Parent;
            }

            //finde das Datum in den Tags der Gruppe.
            DateTime einfügeDatum;
            einfügeDatum = (DateTime)((GroupBox)parent).Tag;

            Absenz info = new Absenz();
            info.Schueler = _schueler;
            // datum_krank and datum_bis both get the same date with the time removed, so the entry
            // covers exactly this day and matches the exact date comparison in Tag_anzeigen.
            info.datum_krank = einfügeDatum.Date;
            info.datum_bis = einfügeDatum.Date;
            // Art Sonstiges, together with the fixed Bemerkung and Info text, marks entries made
            // by dragging onto a day.
            info.Art = Absenzenart.Sonstiges;
            info.Bemerkung = "aus Klassenbuch";
            info.DatumInfo = DateTime.Now;
            info.Bearbeitet_durch_id = Program.AngemeldeterUser.User_id;
            info.Info = "aus Klassenbuch";
            info.s1 = true;
            info.s2 = true;
            info.s3 = true;
            info.s4 = true;
            info.s5 = true;
            info.s6 = true;
            info.s7 = true;
            info.s8 = true;
            info.s9 = true;
            info.s10 = true;
            info.s11 = true;
            info.s12 = true;


            //Fehltag an gewählten Stunden eintragen
            if (Control.ModifierKeys == Keys.Control)
            {
                frm_Stundenauswahl stundenauswahl = new frm_Stundenauswahl();

                if (stundenauswahl.StundenAbfragen() != DialogResult.OK)
                {
                    return;
                }

                info.s1 = stundenauswahl.s1;
                info.s2 = stundenauswahl.s2;
                info.s3 = stundenauswahl.s3;
                info.s4 = stundenauswahl.s4;
                info.s5 = stundenauswahl.s5;
                info.s6 = stundenauswahl.s6;
                info.s7 = stundenauswahl.s7;
                info.s8 = stundenauswahl.s8;
                info.s9 = stundenauswahl.s9;
                info.s10 = stundenauswahl.s10;
                info.s11 = stundenauswahl.s11;
                info.s12 = stundenauswahl.s12;
            }

            // The Absenz is added to the shared context just before saving; an exception from
            // SaveChanges propagates out of the drop handler.
            Program.ctx.Absenzen.Add(info);

            try
            {
                Program.ctx.SaveChanges();
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Same acceptance rule as LB_DragEnter: Copy for a Schueler payload, None for anything
        /// else.
        /// </summary>
        private void DG_DragEnter(object sender, DragEventArgs e)
        {
            Boolean ok = false;

            try
            {
                object tschueler = e.Data.GetData(e.Data.GetFormats()[0]);
                Schueler s = (Schueler)tschueler;
                ok = true;
            }
            catch (Exception)
            {
            }

            if (ok)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

        }

        /// <summary>
        /// Reacts only to the "..." button column on a data row; a RowIndex of -1 is a header
        /// click. It opens Frm_Absenzendetails for the row's student, using datum_krank of the
        /// first Absenz behind the row.
        /// </summary>
        private void DG_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            DataGridView tdgv = (DataGridView)sender;
            
            if (tdgv.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
            {  // Detail Button gedrückt in Spalte n und Zeile k 
                // Schüler bestimmen
                SABS2.Entities.Tagesabsenz TAbsenz = (SABS2.Entities.Tagesabsenz)tdgv.Rows[e.RowIndex].DataBoundItem;

                var absenzen = TAbsenz.Absenzen;

                Frm_Absenzendetails absenzendetails = new Frm_Absenzendetails(TAbsenz.Schueler,absenzen.First().datum_krank);
                absenzendetails.ShowDialog();
            }
        }

        /// <summary>
        /// Runs for every cell. It sets the tooltip from Infos and shows rows marked InternAbwesend
        /// in dark gray italics, then colours the hour columns by their Stundenanzeige.
        /// </summary>
        private void DG_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            try
            {
                DataGridViewCell _cell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                Tagesabsenz TagesAbsenzFormat = (Tagesabsenz)dataGridView.Rows[e.RowIndex].DataBoundItem;
                _cell.ToolTipText = TagesAbsenzFormat.Infos;

                if(TagesAbsenzFormat.InternAbwesend)
                {
                    e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Italic);
                    e.CellStyle.ForeColor = Color.DarkGray;
                }

            }
            catch(Exception ex)
            {
                // When the row has no Tagesabsenz, or the indexes are outside the grid, the
                // handler logs at Debug level and returns before the hour colouring.
                logger.Debug(ex.ToString());
                return; //Falls es keinen Eintrag gibt, kann auch nichts gefärbt und kein Tooltip angehängt werden. Abbrechen.
            }
          
            // Einfärbung Stunden bearbeiten
            if( dataGridView.Columns[e.ColumnIndex].Name == "col_s1"
                | dataGridView.Columns[e.ColumnIndex].Name == "col_s2"
                | dataGridView.Columns[e.ColumnIndex].Name == "col_s3"
                | dataGridView.Columns[e.ColumnIndex].Name == "col_s4"
                | dataGridView.Columns[e.ColumnIndex].Name == "col_s5"
                | dataGridView.Columns[e.ColumnIndex].Name == "col_s6"
                | dataGridView.Columns[e.ColumnIndex].Name == "col_s7"
                | dataGridView.Columns[e.ColumnIndex].Name == "col_s8"
                | dataGridView.Columns[e.ColumnIndex].Name == "col_s9"
                | dataGridView.Columns[e.ColumnIndex].Name == "col_s10"
                | dataGridView.Columns[e.ColumnIndex].Name == "col_s11"
                | dataGridView.Columns[e.ColumnIndex].Name == "col_s12")
            {
                // In the hour columns, e.Value is the Stundenanzeige bound through
                // DataPropertyName s1 to s12. Only the five listed colours change BackColor. Color
                // equality also compares the colour name, so a Farbe built from ARGB values does
                // not match the named colours and keeps the default background.
                Stundenanzeige cell = (Stundenanzeige)e.Value;
                if(cell.Farbe == Color.White)
                {
                    e.CellStyle.BackColor = Color.White;
                }

                if(cell.Farbe == Color.Yellow)
                {
                    e.CellStyle.BackColor = Color.Yellow;
                }

                if(cell.Farbe == Color.Red)
                {
                    e.CellStyle.BackColor = Color.Red;
                }

                if(cell.Farbe == Color.Green)
                {
                    e.CellStyle.BackColor = Color.Green;
                }

                if (cell.Farbe == Color.Cyan)
                {
                    e.CellStyle.BackColor = Color.Cyan;
                }
            }

        }

        /// <summary>
        /// Sets the week containing Datum. For a Wednesday, dat_ab becomes the Monday two days
        /// earlier and dat_bis the Sunday four days later. It then dates and captions all seven
        /// GroupBoxes and reloads every day.
        /// </summary>
        private void heute_anzeigen(DateTime Datum)
        {
            //Berechnung und Anzeige der Woche

            DateTime WochenAnfang = GetWochenanfang(Datum);

            // Text uses the current culture's short date format and is only shown; Tag keeps the
            // DateTime that all other code reads.
            dat_ab.Text = WochenAnfang.ToShortDateString();
            dat_ab.Tag = GetWochenanfang(Datum);

            dat_bis.Text = GetWochenende(Datum).ToShortDateString();
            dat_bis.Tag = GetWochenende(Datum);

            //Titelanzeige der Groupboxen
            grp_Montag.Text = ((DateTime)dat_ab.Tag).ToLongDateString();
            // The designer places the boxes column by column, with Monday to Wednesday in the
            // first column, Thursday and Friday in the second and Saturday and Sunday in the
            // third, so these captions are the only mark of each box's day.
            grp_Dienstag.Text = ((DateTime)dat_ab.Tag).AddDays(1).ToLongDateString();
            grp_Mittwoch.Text = ((DateTime)dat_ab.Tag).AddDays(2).ToLongDateString();
            grp_Donnerstag.Text = ((DateTime)dat_ab.Tag).AddDays(3).ToLongDateString();
            grp_Freitag.Text = ((DateTime)dat_ab.Tag).AddDays(4).ToLongDateString();
            grp_Samstag.Text = ((DateTime)dat_ab.Tag).AddDays(5).ToLongDateString();
            grp_Sonntag.Text = ((DateTime)dat_ab.Tag).AddDays(6).ToLongDateString();

            //Datum in die Tags der Groupboxen als Referenz zu den Absenzen eintragen
            grp_Montag.Tag = (DateTime)dat_ab.Tag;
            // Every day handler reads its date from these Tags, so they must be set before
            // Absenzen_pro_Tag_anzeigen runs below.
            grp_Dienstag.Tag = ((DateTime)dat_ab.Tag).AddDays(1);
            grp_Mittwoch.Tag = ((DateTime)dat_ab.Tag).AddDays(2);
            grp_Donnerstag.Tag = ((DateTime)dat_ab.Tag).AddDays(3);
            grp_Freitag.Tag = ((DateTime)dat_ab.Tag).AddDays(4);
            grp_Samstag.Tag = ((DateTime)dat_ab.Tag).AddDays(5);
            grp_Sonntag.Tag = ((DateTime)dat_ab.Tag).AddDays(6);


            //Absenzenanzeige füllen
            Absenzen_pro_Tag_anzeigen();

        }

        /// <summary>
        /// Rebinds every day grid and day list from the database. The order of the boxes does not
        /// matter, because each Tag_anzeigen overload finds its own date through its GroupBox.
        /// </summary>
        private void Absenzen_pro_Tag_anzeigen()
        {

            foreach (Control control in tableLayoutPanel1.Controls)
            {
                if (control.GetType() == typeof(GroupBox))
                {
                    GroupBox grp = (GroupBox)control;

                    foreach (Control tgrp in grp.Controls)
                    {
                        if (tgrp.GetType() == typeof(DataGridView))
                        {
                            DataGridView tdgv = (DataGridView)tgrp;

                           Tag_anzeigen(tdgv);
                        }

                        if (tgrp.GetType() == typeof(SplitContainer))
                        {
                            SplitContainer sc=(SplitContainer)tgrp;
                            DataGridView tdgv =(DataGridView)sc.Panel1.Controls[0];
                            ListBox tlb = (ListBox)sc.Panel2.Controls[0];
                           
                            Tag_anzeigen(tdgv);
                            Tag_anzeigen(tlb);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Adds the "..." button column, the student column and twelve hour columns named col_s1 to
        /// col_s12, bound to s1 to s12. DG_CellFormatting recognises the hour columns only by these
        /// names. The constructor calls this once per grid; a second call would add every column
        /// and the double-click handler again.
        /// </summary>
        private void DGV_Absenzen_Generate_Columns(DataGridView DGV_Gen)
        {
            //Zeilen-Header entfernen
            DGV_Gen.RowHeadersVisible = false;

            //DatenGridView mit den Spaltenweite aufziehen
            DGV_Gen.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
           
            //Bindung für Spalten erstellen
            DataGridViewButtonColumn Detail_button = new DataGridViewButtonColumn();
            Detail_button.HeaderText = "";
            Detail_button.Name = "Details";
            Detail_button.Text = "...";
            Detail_button.UseColumnTextForButtonValue = true;
            // UseColumnTextForButtonValue shows the same "..." on every row's button, whatever the
            // bound data holds.
            DGV_Gen.Columns.Add(Detail_button);


            DataGridViewColumn col_schueler = new DataGridViewTextBoxColumn();
            col_schueler.DataPropertyName = "Schueler";
            col_schueler.HeaderText = "Schüler";
            col_schueler.Name = "col_Schueler";
            // AllCells sizes the student column to its longest name, which overrides the grid's
            // Fill mode; the twelve hour columns share the width that is left.
            col_schueler.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            DGV_Gen.Columns.Add(col_schueler);


            DataGridViewColumn col_1 = new DataGridViewTextBoxColumn();
            col_1.DataPropertyName = "s1";
            col_1.HeaderText = "1.";
            col_1.Name = "col_s1";
            col_1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DGV_Gen.Columns.Add(col_1);

            DataGridViewColumn col_2 = new DataGridViewTextBoxColumn();
            col_2.DataPropertyName = "s2";
            col_2.HeaderText = "2.";
            col_2.Name = "col_s2";
            col_2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DGV_Gen.Columns.Add(col_2);

            DataGridViewColumn col_3 = new DataGridViewTextBoxColumn();
            col_3.DataPropertyName = "s3";
            col_3.HeaderText = "3.";
            col_3.Name = "col_s3";
            col_3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DGV_Gen.Columns.Add(col_3);

            DataGridViewColumn col_4 = new DataGridViewTextBoxColumn();
            col_4.DataPropertyName = "s4";
            col_4.HeaderText = "4.";
            col_4.Name = "col_s4";
            col_4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DGV_Gen.Columns.Add(col_4);

            DataGridViewColumn col_5 = new DataGridViewTextBoxColumn();
            col_5.DataPropertyName = "s5";
            col_5.HeaderText = "5.";
            col_5.Name = "col_s5";
            col_5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DGV_Gen.Columns.Add(col_5);

            DataGridViewColumn col_6 = new DataGridViewTextBoxColumn();
            col_6.DataPropertyName = "s6";
            col_6.HeaderText = "6.";
            col_6.Name = "col_s6";
            col_6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DGV_Gen.Columns.Add(col_6);

            DataGridViewColumn col_7 = new DataGridViewTextBoxColumn();
            col_7.DataPropertyName = "s7";
            col_7.HeaderText = "7.";
            col_7.Name = "col_s7";
            col_7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DGV_Gen.Columns.Add(col_7);

            DataGridViewColumn col_8 = new DataGridViewTextBoxColumn();
            col_8.DataPropertyName = "s8";
            col_8.HeaderText = "8.";
            col_8.Name = "col_s8";
            col_8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DGV_Gen.Columns.Add(col_8);

            DataGridViewColumn col_9 = new DataGridViewTextBoxColumn();
            col_9.DataPropertyName = "s9";
            col_9.HeaderText = "9.";
            col_9.Name = "col_s9";
            col_9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DGV_Gen.Columns.Add(col_9);

            DataGridViewColumn col_10 = new DataGridViewTextBoxColumn();
            col_10.DataPropertyName = "s10";
            col_10.HeaderText = "10.";
            col_10.Name = "col_s10";
            col_10.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DGV_Gen.Columns.Add(col_10);

            DataGridViewColumn col_11 = new DataGridViewTextBoxColumn();
            col_11.DataPropertyName = "s11";
            col_11.HeaderText = "11.";
            col_11.Name = "col_s11";
            col_11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DGV_Gen.Columns.Add(col_11);

            DataGridViewColumn col_12 = new DataGridViewTextBoxColumn();
            col_12.DataPropertyName = "s12";
            col_12.HeaderText = "12.";
            col_12.Name = "col_s12";
            col_12.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DGV_Gen.Columns.Add(col_12);

            // Attached here, so each grid gets exactly one double-click handler from its single
            // column setup.
            DGV_Gen.CellDoubleClick += new DataGridViewCellEventHandler(DGV_Gen_CellDoubleClick);

        }

        /// <summary>
        /// Without Ctrl, saves a new Absenz of Art befreit for that day, covering the hours the row
        /// shows as "X". With Ctrl, opens Frm_Entsch_Erfassen for the student and the day. Any
        /// exception, including a double-click on the header row with RowIndex -1, is logged at
        /// Error level.
        /// </summary>
        private void DGV_Gen_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView dgv = (DataGridView)sender;

                //Datum des Tages bestimmen
                Control parent = dgv;
                while (parent.GetType() != typeof(GroupBox))
                {
                    parent = parent.Parent;
                }

                DateTime dt = (DateTime)((GroupBox)parent).Tag;

                //Schüler bestimmen
                SABS2.Entities.Tagesabsenz TAbsenz = (SABS2.Entities.Tagesabsenz)dgv.Rows[e.RowIndex].DataBoundItem;
                Schueler Schueler = TAbsenz.Schueler;


                if (Control.ModifierKeys != Keys.Control)
                {
                    //Info neu erfassen.
                    Absenz NewAbsenz = new Absenz();
                    NewAbsenz.Art = Absenzenart.befreit;
                    NewAbsenz.Bearbeitet_durch_id = Program.AngemeldeterUser.User_id;
                    // DatumInfo gets today's date, and datum_krank gets the day of the clicked
                    // panel.
                    NewAbsenz.DatumInfo = DateTime.Now.Date;

                    NewAbsenz.datum_krank = dt.Date;

                    // A flag becomes true only when that hour's Stundenanzeige text is exactly
                    // "X". For example, a row showing X in hours 1 and 2 yields s1 and s2 true and
                    // s3 to s12 false.
                    NewAbsenz.s1 = (TAbsenz.s1.Text == "X");
                    NewAbsenz.s2 = (TAbsenz.s2.Text == "X");
                    NewAbsenz.s3 = (TAbsenz.s3.Text == "X");
                    NewAbsenz.s4 = (TAbsenz.s4.Text == "X");
                    NewAbsenz.s5 = (TAbsenz.s5.Text == "X");
                    NewAbsenz.s6 = (TAbsenz.s6.Text == "X");
                    NewAbsenz.s7 = (TAbsenz.s7.Text == "X");
                    NewAbsenz.s8 = (TAbsenz.s8.Text == "X");
                    NewAbsenz.s9 = (TAbsenz.s9.Text == "X");
                    NewAbsenz.s10 = (TAbsenz.s10.Text == "X");
                    NewAbsenz.s11 = (TAbsenz.s11.Text == "X");
                    NewAbsenz.s12 = (TAbsenz.s12.Text == "X");

                    // The student is loaded again from Program.ctx by ASV_id, so the new Absenz
                    // refers to a tracked instance; Single throws when there is no match or more
                    // than one.
                    NewAbsenz.Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == Schueler.ASV_id);

                    Program.ctx.Absenzen.Add(NewAbsenz);
                    Program.ctx.SaveChanges();
                }


                else
                {
                    //Vorhandene Absenzen ausgeben / ändern

                    Frm_Entsch_Erfassen Neu = new Frm_Entsch_Erfassen(Schueler, dt, false);
                    Neu.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                logger.Error("LZ: " + ex.ToString());
            }
           
        }

        /// <summary>
        /// Finds the students of the current class with an Absenz on this day, builds one
        /// Tagesabsenz row per student through GetTagesabsenz, sorts the rows and rebinds the
        /// grid's BindingSource.
        /// </summary>
        private void Tag_anzeigen(DataGridView DGV)
        {
            //Datum des Tages bestimmen
            Control parent = DGV;
            while (parent.GetType() != typeof(GroupBox))
            {
                parent = parent.Parent;
            }

            DateTime dt = (DateTime)((GroupBox)parent).Tag;
            
            // Klasse is re-read by KlassenID so that the in-memory filter below compares against
            // the instance from Program.ctx. The first ToList loads every student with an Absenz
            // whose datum_krank exactly equals the day, and only then is the class filter applied
            // in memory.
            Klasse = Program.ctx.Klassen.Single(k=>k.KlassenID == Klasse.KlassenID);

            //Schüler in der aktuellen Klasse zur tabellenansicht hinzufügen, wenn diese einen Eintrag am dem aktuellen Tag haben
            List<Schueler> schueler_mit_Absenzen = Program.ctx.Schuelers
                                                    .Where(s=>s.Absenzen_des_Schuelers.Any(a=>a.datum_krank == dt)).ToList()
                                                    .Where(p=>p.Klasse == Klasse).ToList();


            List<Tagesabsenz> tabsenzen = new List<Tagesabsenz>();

            foreach (var schueler in schueler_mit_Absenzen)
            {
                 Schueler temp_schueler = Program.ctx.Schuelers.Single(s=>s.ASV_id == schueler.ASV_id);

                try
                {
                    // GetTagesabsenz summarises that student's entries for the day into one grid
                    // row; any exception from it propagates out of the reload.
                    tabsenzen.Add(temp_schueler.GetTagesabsenz(dt));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                
            }

            // Sorts by one string made of Klasse, Nachname and Vorname joined together, so rows
            // come out by class, then surname, then first name.
            tabsenzen = tabsenzen.OrderBy(t => t.Klasse + t.Schueler.Nachname + t.Schueler.Vorname).ToList();
            DGV.AutoGenerateColumns = false;

            // The designer sets each grid's DataSource to its own bs_ BindingSource. Replacing the
            // source's list keeps the code-built columns, while ResetBindings(true) makes the grid
            // re-read its rows.
            BindingSource bs = (BindingSource)DGV.DataSource;
            bs.DataSource = tabsenzen;
            bs.ResetBindings(true);

        }

        /// <summary>
        /// Binds the day's lateness records of the current class, matching Zeitpunkt exactly
        /// against the date and comparing classes by KlassenID, sorted by VollerName_mit_Klasse.
        /// </summary>
        private void Tag_anzeigen(ListBox LB)
        {
            //Datum des Tages bestimmen
            Control parent = LB;
            while (parent.GetType() != typeof(GroupBox))
            {
                parent = parent.Parent;
            }

            DateTime dt = ((DateTime)((GroupBox)parent).Tag).Date;

            Klasse = Program.ctx.Klassen.Single(k => k.KlassenID == Klasse.KlassenID);

            List<Verspaetung> schueler_mit_Verspaetung = Program.ctx.Verspaetungen
                                                         .Where(v => v.Zeitpunkt == dt.Date && v.Schueler.Klasse.KlassenID == Klasse.KlassenID).ToList()
                                                         .OrderBy(s => s.Schueler.VollerName_mit_Klasse).ToList();
           
            BindingSource bs = (BindingSource)LB.DataSource;
            bs.DataSource = schueler_mit_Verspaetung;
            bs.ResetBindings(true);
        }

        /// <summary>
        /// Returns the Monday on or before Datum and keeps the time of day. Sunday goes back six
        /// days, so weeks run Monday to Sunday; a Saturday, for example, maps to the Monday five
        /// days earlier.
        /// </summary>
        private DateTime GetWochenanfang(DateTime Datum)
        {

            /* Wochenanfang Mo-So
            0 = So
            1 = Mo
            2 = Di
            3 = Mi
            4 = Do
            5 = Fr
            6 = Sa
            */


            DateTime WochenAnfang = Datum;

            switch (Datum.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    WochenAnfang = Datum;
                    break;
                case DayOfWeek.Tuesday:
                    WochenAnfang = Datum.AddDays(-1);
                    break;
                case DayOfWeek.Wednesday:
                    WochenAnfang = Datum.AddDays(-2);
                    break;
                case DayOfWeek.Thursday:
                    WochenAnfang = Datum.AddDays(-3);
                    break;
                case DayOfWeek.Friday:
                    WochenAnfang = Datum.AddDays(-4);
                    break;
                case DayOfWeek.Saturday:
                    WochenAnfang = Datum.AddDays(-5);
                    break;
                case DayOfWeek.Sunday:
                    WochenAnfang = Datum.AddDays(-6);
                    break;

                default:
                    WochenAnfang = Datum;
                    break;
            }

            return WochenAnfang;
        }

        /// <summary>
        /// Returns the Sunday on or after Datum. Together with GetWochenanfang, the two results are
        /// always six days apart; a Friday, for example, goes back 4 and forward 2.
        /// </summary>
        private DateTime GetWochenende(DateTime Datum)
        {
            DateTime WochenEnde = Datum;

            switch (Datum.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    WochenEnde = Datum.AddDays(6);
                    break;
                case DayOfWeek.Tuesday:
                    WochenEnde = Datum.AddDays(5);
                    break;
                case DayOfWeek.Wednesday:
                    WochenEnde = Datum.AddDays(4);
                    break;
                case DayOfWeek.Thursday:
                    WochenEnde = Datum.AddDays(3);
                    break;
                case DayOfWeek.Friday:
                    WochenEnde = Datum.AddDays(2);
                    break;
                case DayOfWeek.Saturday:
                    WochenEnde = Datum.AddDays(1);
                    break;
                case DayOfWeek.Sunday:
                    WochenEnde = Datum;
                    break;

                default:
                    WochenEnde = Datum;
                    break;
            }

            return WochenEnde;
        }

        private void LZ_MainForm_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Sets schliest before Close, so no owner drawing of the student list happens while the
        /// form shuts down.
        /// </summary>
        private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                schliest = true;
                this.Close();
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
            }
        }

        #region Schülerliste
        /// <summary>
        /// Owner-draws each student. The text is blue when Austrittsdatum lies strictly before
        /// today and is not DateTime.MinValue, and the background is red when hat_Attestpflicht is
        /// true. Otherwise the system colours from e are used.
        /// </summary>
        private void lb_schueler_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (schliest) { return; }
            
            ListBox lb = (ListBox)sender;

            Schueler s = new Schueler();

            try
            {
                 // An invalid index, such as -1 when the list is empty, throws here; it is logged
                 // and nothing is drawn.
                 s = (Schueler)lb.Items[e.Index];
              
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                return;  
            }

            // setup display values for schueler
            string text = s.ToString() ?? "<Leer>";
              
            Color textColor;
            Color backColor;

            if(s.Austrittsdatum != null && s.Austrittsdatum.Value.Date < DateTime.Now.Date && s.Austrittsdatum.Value.Date != DateTime.MinValue)
            {
                textColor = Color.Blue;
            }
            else
            {
                textColor = e.ForeColor;
            }

            if(s.hat_Attestpflicht())
            {
                backColor = Color.Red;
            }
            else
            {
                backColor = e.BackColor;
            }

            // The selection background and focus rectangle are painted first, then DrawText paints
            // the text with the chosen background over the item's bounds.
            e.DrawBackground();
            e.DrawFocusRectangle();


            TextRenderer.DrawText(e.Graphics, text, e.Font, e.Bounds, textColor, backColor, TextFormatFlags.Default);
        }

        /// <summary>
        /// Both mouse buttons select the item under the pointer. IndexFromPoint returns -1 below
        /// the last item, which clears the selection.
        /// </summary>
        private void lb_schueler_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {

                ListBox lb = (ListBox)sender;
                lb.SelectedIndices.Clear();
                lb.SelectedIndex = lb.IndexFromPoint(new Point(e.X, e.Y));

            }

            if (e.Button == MouseButtons.Left)
            {
                ListBox lb = (ListBox)sender;
                lb.SelectedIndices.Clear();
                lb.SelectedIndex = lb.IndexFromPoint(new Point(e.X, e.Y));
                
                // An empty list or a click below the last item returns before a drag is started
                // with a null item.
                if (lb.Items.Count == 0 || lb.SelectedItem == null)
                {
                    return;
                }

                Schueler s = (Schueler)lb.SelectedItem;
                // DoDragDrop blocks until the drag ends, so the drop handlers of the grids and
                // lists run inside this call.
                this.DoDragDrop(s, DragDropEffects.Copy);
            }
        }

        private void lb_schueler_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // A fixed height of 18 pixels for every student; this event is raised because DrawMode
            // is OwnerDrawVariable.
            e.ItemHeight = 18;
        }

        #endregion

        private void lb_schueler_DragLeave(object sender, EventArgs e)
        {
                        
        }

        private void dat_ab_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moves from the current Monday back seven days; heute_anzeigen then normalises to that
        /// Monday again and reloads.
        /// </summary>
        private void btn_rueck_Click(object sender, EventArgs e)
        {
            heute_anzeigen(((DateTime)dat_ab.Tag).AddDays(-7));
        }

        /// <summary>
        /// Moves from the current Monday forward seven days, to the next week.
        /// </summary>
        private void btn_vor_Click(object sender, EventArgs e)
        {
            heute_anzeigen(((DateTime)dat_ab.Tag).AddDays(7));
        }

        /// <summary>
        /// Returns to the week that contains today's date.
        /// </summary>
        private void btn_heute_Click(object sender, EventArgs e)
        {
            heute_anzeigen(DateTime.Now.Date);
        }

        /// <summary>
        /// Opens excuse entry for the student currently selected in the bound list, starting at
        /// today's date.
        /// </summary>
        private void entschuldigungErfassenToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Frm_Entsch_Erfassen Neu = new Frm_Entsch_Erfassen((Schueler)bs_schueler.Current, DateTime.Now.Date, false);
            Neu.ShowDialog();
           
        }

        private void schülerberichtDetailiertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses bs_schueler.Current, the student selected in lb_schueler.
            Schueler s = (Schueler)bs_schueler.Current;
            frm_Berichte bericht = new frm_Berichte();
            bericht.Schuelerbericht_anzeigen_Detail(s);
        }

        private void schülerberichtZusammegefasstToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Schueler s = (Schueler)bs_schueler.Current;
            frm_Berichte bericht = new frm_Berichte();
            bericht.Schuelerbericht_anzeigen_Ergebnis(s);
        }

        /// <summary>
        /// Whole-class report without a date range; the other class report items differ only in the
        /// second argument and in the from and to dates they pass.
        /// </summary>
        private void klassenberichtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_Berichte bericht = new frm_Berichte();
            bericht.KLassenbericht(Klasse, false, null, null);
        }

        /// <summary>
        /// Close button shown only in the embedded form; it sets schliest before closing, like the
        /// file menu item.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            try
            {
                schliest = true;
                this.Close();
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
            }
        }

        private void klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_Berichte bericht = new frm_Berichte();
            bericht.KLassenbericht(Klasse, true, null, null);
        }

        /// <summary>
        /// Covers every way of closing, including the title bar, so lb_schueler_DrawItem stops
        /// drawing.
        /// </summary>
        private void LZ_MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                schliest = true;
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
            }
        }

        private void klassenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Datum_vonbis Zeitraum_frm = new Frm_Datum_vonbis();
            // Datumsbereich_waehlen returns null on cancel; otherwise index 0 is unboxed as the
            // start date and index 1 as the end date.
            object[] Zeitraum = Zeitraum_frm.Datumsbereich_waehlen();

            if(Zeitraum == null)
            {
                return;
            }

            try
            {
                DateTime von =(DateTime)Zeitraum[0];
                DateTime bis = (DateTime)Zeitraum[1];

                frm_Berichte bericht = new frm_Berichte();
                bericht.KLassenbericht(Klasse, false, von, bis);
            }
            catch(Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Mainform:" + Environment.NewLine + ex.ToString());
            }
            
        }

        private void klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Datum_vonbis Zeitraum_frm = new Frm_Datum_vonbis();
            // Same range dialog as above, but the report is asked for with the second argument
            // true.
            object[] Zeitraum = Zeitraum_frm.Datumsbereich_waehlen();

            if (Zeitraum == null)
            {
                return;
            }

            try
            {
                DateTime von = (DateTime)Zeitraum[0];
                DateTime bis = (DateTime)Zeitraum[1];

                frm_Berichte bericht = new frm_Berichte();
                bericht.KLassenbericht(Klasse, true, von, bis);
            }
            catch(Exception ex)
            {
                logger.Fatal("LZ-Mainform:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("LZ-Mainform:" + Environment.NewLine + ex.ToString());
            }
        }

        /// <summary>
        /// Transfers each student of the class one at a time to the database found for the school.
        /// Schulnummer is formatted to four digits, so 123 becomes "0123", and that string selects
        /// the NM_Datenbanken row. PG chooses pg_einzel_eintragen, otherwise jet_einzel_eintragen,
        /// and only when the row is aktiv.
        /// </summary>
        private void fehltageInDenNotenmanagerÜbertragenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Prüfen ob transfer aktiv
            if (!NMTransfer.NMTransfer.NMTransfer_aktiv(true))
            {
                return;
            }

            //Transfer durchführen

            Klasse _klasse = Klasse;
            //Daten aus Notenmanagern vorbereiten
            string NMKNR = _klasse.Schule.Schulnummer.ToString("0000");


            //Auslesen des zugehörigen Schulnotenmanagers (Name, Datenbank)
            NM_Datenbanken NM_DB = Program.ctx.NMDBS.Single(n => n.Schulnummer == NMKNR);

            //Zu JEDEM Schüler gehen und einzeln Transfern.
            int Anz_Schueler = _klasse.SchuelerinKlasse.Count;
            int Anz_Schueler_erfolg = 0;
            Boolean erfolgreich = false;

            foreach (Schueler s in _klasse.SchuelerinKlasse)
            {
                erfolgreich = false;

                try
                {
                    if (NM_DB.PG && NM_DB.aktiv)
                    {   
                        erfolgreich = NMTransfer.NMTransfer.pg_einzel_eintragen(s, NM_DB.PGServer, NM_DB.PGPort, NM_DB.PGDB);
                    }

                    if (!NM_DB.PG && NM_DB.aktiv)
                    {
                        erfolgreich = NMTransfer.NMTransfer.jet_einzel_eintragen(s, NM_DB.JetDB);
                    }


                    // The first false result or exception ends the transfer without the summary,
                    // so the message only appears after every student has succeeded, and its two
                    // counts are then equal. An inactive row leaves erfolgreich false and stops at
                    // the first student.
                    if(!erfolgreich)
                    {
                        return;
                    }
                    else
                    {
                        Anz_Schueler_erfolg++;
                    }

                }
                catch (Exception ex)
                {
                    logger.Error(ex.ToString());
                    MessageBox.Show(ex.ToString());
                    return;
                }

            }


            MessageBox.Show(string.Format("Die Fehltage von {0} von {1} Schülern wurden übertragen",Anz_Schueler_erfolg.ToString(),Anz_Schueler.ToString()));


        }

        /// <summary>
        /// Switches the shown class, reloads its students and reloads the same week for it.
        /// </summary>
        private void cmb_Klasse_SelectedIndexChanged(object sender, EventArgs e)
        {
            Klasse = (Klasse)cmb_Klasse.SelectedItem;

            Schüler_anzeigen();
            heute_anzeigen((DateTime)dat_ab.Tag);
        }

        /// <summary>
        /// Toggles the InternAbwesend record for the student and day of the row the context menu
        /// was opened on. SourceControl identifies that grid, because all seven grids share
        /// cm_Absenzen.
        /// </summary>
        private void internAbwesendUmschaltenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridView dgv;
            ToolStripItem item = sender as ToolStripItem;

            if (item != null)
            {
                ContextMenuStrip ctx = item.Owner as ContextMenuStrip;

                if (ctx != null)
                {
                    dgv = (DataGridView)ctx.SourceControl;
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }

            try
            {
                // Prefers the row selected by DG_MouseDown and falls back to CurrentRow when no
                // row is selected.
                DataGridViewRow zeile = dgv.SelectedRows.Count > 0 ? dgv.SelectedRows[0] : dgv.CurrentRow;
                if (zeile != null)
                {

                    Tagesabsenz TA = (Tagesabsenz)zeile.DataBoundItem;

                    if (TA.InternAbwesend) // Eintrag entfernen
                    {
                        // Single throws when there is no matching record or more than one; the
                        // exception is logged at Fatal level, and the display is not reloaded.
                        InternAbwesend ia = Program.ctx.InternAbwesend.Single(i => i.Schueler.ASV_id == TA.Schueler.ASV_id && i.Tag == TA.Datum);
                        Program.ctx.InternAbwesend.Remove(ia);
                        Program.ctx.SaveChanges();
                    }
                    else // Eintrag hinzufügen
                    {
                        InternAbwesend ia = new InternAbwesend();
                        ia.Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == TA.Schueler.ASV_id);
                        ia.Tag = TA.Datum;
                        Program.ctx.InternAbwesend.Add(ia);
                        Program.ctx.SaveChanges();
                    }

                    //Aktualisierung der Anzeige
                    Absenzen_pro_Tag_anzeigen();
                }
            }
            catch(Exception ex)
            {
                logger.Fatal("LZ-Mainform:" + Environment.NewLine + ex.ToString());
            }
        }

        /// <summary>
        /// Opens the Fehltage statistics for the current class.
        /// </summary>
        private void fehltagestatistikToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_Berichte bericht = new frm_Berichte();
            bericht.Klasse_Fehltage(Klasse);
        }

        /// <summary>
        /// Without the Kursverwaltung flag, it only shows a licence message. A non-empty
        /// KursverwaltungDemoText is shown first. Teachers get Frm_Kurse for their own ASV_Id;
        /// other users get it with null, but only when courses exist and at least one teacher has
        /// courses.
        /// </summary>
        private void kursansichtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(Program.GlobalData.Kursverwaltung == false)
            {
                MessageBox.Show("Sie haben keine Lizenz für das Modul zur Verwaltung von Absenzen in Kursen der Oberstufe. Sie können unter www.velnelia.de eine Demoversion sowie die Vollversion bestellen.");
                return;
            }

            if (Program.GlobalData.KursverwaltungDemoText.Length > 0)
            {
                MessageBox.Show(Program.GlobalData.KursverwaltungDemoText);
            }
            
            if (Program.AngemeldeterUser.Lehrer != null)
            {
                Frm_Kurse neu = new Frm_Kurse(Program.AngemeldeterUser.Lehrer.ASV_Id, false);
                neu.ShowDialog();
            }
           
            else if(Program.ctx.Kurse.Count() > 0)
            {

                if (Program.ctx.Lehrers.Any(l=> l.UnterrichteteKurse.Count > 0))
                {
                    Frm_Kurse neu = new Frm_Kurse(null, false);
                    neu.ShowDialog();
                }

                else
                {
                    MessageBox.Show("Es wurden keine Lehrer gefunden, denen Kurse (Oberstufe) zugewiesen wurden. Überprüfen Sie die Zuweisung in der ASV und importieren gegebenenfalls die Daten neu.");
                }
            }

            else
            {
                MessageBox.Show("Es wurden keine Kurse gefunden. Überprüfen Sie die Zuweisung in der ASV und importieren gegebenenfalls die Daten neu.");
            }

           
        }

        private void passwortÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the password dialog modally for the logged-in user.
            frm_pwaendern pwa = new frm_pwaendern();
            pwa.ShowDialog();
        }

        /// <summary>
        /// Pauses alert reloads while the quick excuse dialog is open, reloads the week once after
        /// it closes, and clears the pause in finally even when an exception is shown.
        /// </summary>
        private void schnellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            alert_pause = true;

            try
            {
                Frm_Absenzen_Entschuldigen Entschuldigungsform = new Frm_Absenzen_Entschuldigen(Klasse);
                Entschuldigungsform.ShowDialog();

                heute_anzeigen((DateTime)dat_ab.Tag);
                Absenzen_pro_Tag_anzeigen();
            }
            catch(Exception ex)
            {
                logger.Fatal("LZ-Mainform:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("LZ-Mainform:" + Environment.NewLine + ex.ToString());
            }
            finally
            {
                alert_pause = false;
            }
        }
    }
}
