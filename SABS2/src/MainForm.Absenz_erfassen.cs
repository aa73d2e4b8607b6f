/*
 * Records absences and sick-room (San-Zimmer) stays for the pupils selected in the main form, and
 * drives the tooltips, colours, context menus and detail dialogs around them. Absence records are
 * built per selected pupil and per school day, from the date in dtp_Anzeige up to dtp_krankbis
 * when the entry spans several days, and are attached to the pupil entity read from Program.ctx
 * before SaveChanges writes them. The right-click handlers first move the selection to the item or
 * row under the cursor, because the context-menu handlers then act on lb_schueler.SelectedItem,
 * bs_san.Current or the selected grid row. A mouse-down on the pupil list also colours the
 * lateness button and the excuse group box from that pupil's lateness and absences and fills their
 * tooltips. Most handlers log failures through the NLog logger and rethrow them; the grid, report
 * and detail handlers only log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;
using NLog;
using System.Data;
using System.Drawing;
using SABS2.Forms;

namespace SABS2
{
   public partial class MainForm : Form
    {


       /// <summary>
       /// Neue Absenz-Eintragung erstellen
       /// </summary>
        private void Absenz_erfassen(Absenzenart _ABsenzenart, string _info, string _Bemerkung, bool _mehrtaegig)
        {
            // Adds one Absenz per selected pupil and per school day, with all twelve lesson flags
            // set, and commits them all in one SaveChanges at the end. Example: dtp_Anzeige on
            // 02.10., dtp_krankbis on 03.10., _mehrtaegig true, two selected pupils and both days
            // school days gives four records. If dtp_krankbis lies before the display date, the
            // day loop does not run and nothing is added.
            try
            {
                foreach (Schueler item in lb_schueler.SelectedItems)
                {
                    // The last day of the range defaults to the displayed day, so a single-day
                    // entry loops exactly once.
                    DateTime altesDatum = dtp_Anzeige.Value.Date;
                    
                    // Only a multi-day entry reads the end date from dtp_krankbis. The loop
                    // variable keeps the time of day from dtp_Anzeige, which is why the loop
                    // condition compares only its Date part.
                    if (_mehrtaegig)
                    {
                        //es ist ein mehrtägiges Krank-Fehlen, also wird der krankbis-Wert geprüft
                        altesDatum = dtp_krankbis.Value.Date;
                    }
                        
                    //Das später eingegebene Datum muss neuer sein als die im MonatView angezeigten Tage
                    for (DateTime t = dtp_Anzeige.Value; t.Date <= altesDatum; t = t.AddDays(1))
                    {
                        Schueler sch;
                        // Days that Program.istSchultag rejects are skipped, so a range over a
                        // weekend gets no records for those days.
                        if (Program.istSchultag(t)) 
                        {
                            
                            //z.B. Krank von 02.10-03.10.- gibt in diesem Fall 2 Einträge - 1 pro Tag!!!                   
                            sch = item;
                            // Each day gets its own record with datum_krank set to that day, while
                            // datum_bis below holds the same end date on every record of the
                            // range.
                            var abs = new Absenz();
                            abs.Art = _ABsenzenart;
                            abs.datum_krank = t.Date;
                            // This overload has no lesson selection, so the absence covers every
                            // lesson from s1 to s12.
                            abs.s1 = true;
                            abs.s2 = true;
                            abs.s3 = true;
                            abs.s4 = true;
                            abs.s5 = true;
                            abs.s6 = true;
                            abs.s7 = true;
                            abs.s8 = true;
                            abs.s9 = true;
                            abs.s10 = true;
                            abs.s11 = true;
                            abs.s12 = true;
                            // The pupil is re-read from Program.ctx by ASV_id rather than taken
                            // from the list item, so the new record points to the entity held by
                            // this context. Single throws if no pupil or more than one pupil
                            // matches, and the catch block logs and rethrows that.
                            abs.Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == sch.ASV_id);
                            // datum_bis always comes from dtp_krankbis, even when _mehrtaegig is
                            // false and only the displayed day is recorded.
                            abs.datum_bis = dtp_krankbis.Value.Date;
                            abs.Bearbeitet_durch_id = Program.AngemeldeterUser.User_id;
                            // DatumInfo holds the moment of entry, separate from the day of
                            // absence in datum_krank.
                            abs.DatumInfo = DateTime.Now;
                            abs.Info = _info;
                            abs.Bemerkung = _Bemerkung;

                            //SanZimmer gibt keinen Sinn wenn über mehrere Tage gehend - womit auch schon auf 1 Tag eingeschränkt werden kann
                            if (abs.Art == Absenzenart.San_Zimmer)
                            {
                                // A sick-room entry is always dated today, whatever day the loop
                                // is on.
                                abs.datum_krank = DateTime.Now.Date;
                                Program.ctx.Absenzen.Add(abs);
                                Program.ctx.SaveChanges();
                                // The return ends the whole method after the first school day of
                                // the first pupil that reaches this point. A San_Zimmer call
                                // therefore stores exactly one record, even when several pupils or
                                // days are selected.
                                return;
                            }
                            else
                            {
                                // Records are only added to the context here; nothing reaches the
                                // database until the single SaveChanges after both loops.
                                Program.ctx.Absenzen.Add(abs);
                            }
                        }



                    }
                }
                

                // Runs once after all pupils and days, so the whole batch is saved together.
                Program.ctx.SaveChanges();
            }
            catch (Exception ex)
            {
                // The full exception text is logged at Fatal level before it is thrown on to the
                // caller.
                logger.Fatal("Mainform:" + System.Environment.NewLine + ex.ToString());
                throw ex;
            }

        }

        /// <summary>
        /// ueberladene Methode mit den stunden als parameter
        /// neue Absenz-Eintragung erstellen
        /// </summary>
        private void Absenz_erfassen(Absenzenart _ABsenzenart, string _info,string _Bemerkung, bool _mehrtaegig, Boolean s1, Boolean s2, Boolean s3, Boolean s4, Boolean s5, Boolean s6, Boolean s7, Boolean s8, Boolean s9, Boolean s10, Boolean s11, Boolean s12)
        {
            // Works like the overload without lesson flags, with two differences: the twelve flags
            // s1 to s12 are stored as passed in, and San_Zimmer has no special case. Example:
            // passing true only for s1 and s2 on a two-day range creates two records per pupil,
            // each marking the first two lessons.
            try
            {

                foreach (Schueler item in lb_schueler.SelectedItems)
                {
                    DateTime altesDatum = dtp_Anzeige.Value.Date;

                    if (_mehrtaegig)
                    {
                        //es ist ein mehrtägiges Krank-Fehlen, also wird der krankbis-Wert geprüft
                        altesDatum = dtp_krankbis.Value.Date;
                    }
                    
                    //Das später eingegebene Datum muss neuer sein als die im MonatView angezeigten Tage
                    for (DateTime t = dtp_Anzeige.Value; t.Date <= altesDatum; t = t.AddDays(1))
                    {
                        Schueler sch;
                        if (Program.istSchultag(t)) 
                        {
                            //z.B. Krank von 02.10-03.10.- gibt in diesem Fall 2 Einträge - 1 pro Tag!!!                   
                            sch = item;
                            var abs = new Absenz();
                            abs.Art = _ABsenzenart;
                            abs.datum_krank = t.Date;
                            // Each parameter maps one to one onto the lesson flag of the same
                            // name.
                            abs.s1 = s1;
                            abs.s2 = s2;
                            abs.s3 = s3;
                            abs.s4 = s4;
                            abs.s5 = s5;
                            abs.s6 = s6;
                            abs.s7 = s7;
                            abs.s8 = s8;
                            abs.s9 = s9;
                            abs.s10 = s10;
                            abs.s11 = s11;
                            abs.s12 = s12;
                            // Re-reads the pupil by ASV_id from Program.ctx, as in the other
                            // overload; a missing or duplicate match throws and is logged and
                            // rethrown.
                            abs.Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == sch.ASV_id);
                            abs.datum_bis = dtp_krankbis.Value.Date;
                            abs.Bearbeitet_durch_id = Program.AngemeldeterUser.User_id;
                            abs.DatumInfo = DateTime.Now;
                            abs.Info = _info;
                            abs.Bemerkung = _Bemerkung;
                            Program.ctx.Absenzen.Add(abs);
                        }

                    }
                }
                // One SaveChanges for all pupils and days of this call.
                Program.ctx.SaveChanges();

               
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + System.Environment.NewLine + ex.ToString());
                throw ex;
            }

        }

        private void optionenToolStripMenuItem_Click(object sender, EventArgs e)
        {
                      
            // The dialog is created with the current Program.Option before that field is reloaded
            // from the context on the following lines.
            var o = new Frm_Optionen(Program.Option);          
            o.ShowInTaskbar = false;
            o.ShowIcon = false;

          
            // Program.Option first takes the stored options row, and then whatever
            // Optionen_Bearbeiten returns for that row replaces it.
            Program.Option = Program.ctx.Optionen.First();
            Program.Option = o.Optionen_Bearbeiten(Program.ctx.Optionen.First());
            // The edited options object is put into the first slot of the context's local Optionen
            // collection before SaveChanges, so the save works on the object returned by the
            // dialog.
            Program.ctx.Optionen.Local[0] = Program.Option;


            Program.ctx.SaveChanges();

            // The saved options are applied to the form only after the database write.
            Optionen_Anwenden();
        }

        /// <summary>
        /// Rechtsmausklick auf Schüler erkennen und auswählen
        /// </summary>
        private void lb_schueler_MouseDown(object sender, MouseEventArgs e)
        {
          
            // Shared by the pupil list's mouse-down; it fixes the selection before the context
            // menu opens and then refreshes the lateness and absence hints for one pupil.
            ListBox lb = (ListBox)sender;

            // An empty list has nothing to select or show, so the handler stops here.
            if (lb.Items.Count == 0) { return; }

            //bei einem leeren rechts-klick sollte die gesamte Ausählung gelöscht werden
            //wenn man allerdings bereits mehrere selektiert hat, dann dann sollte der Klick-Event keine Änderung bringen
            if(lb.SelectedItems.Count == 0)
            {
                // When nothing is selected, any button selects the item under the cursor.
                // IndexFromPoint returns ListBox.NoMatches (-1) below the last item, which leaves
                // the list without a selection.
                try
                {
                    lb.SelectedIndices.Clear();
                    lb.SelectedIndex = lb.IndexFromPoint(new Point(e.X, e.Y));
                }
                catch (Exception ex)
                {
                    logger.Debug("Mainform:" + System.Environment.NewLine + ex.ToString());
                    // If the selection cannot be set, the first pupil is selected instead.
                    lb.SelectedIndex = 0;
                }
                    
            }

            //Jetzt wird die Ausählung wieder ausgelesen f+r einen rechtsklick (wird nicht überschrieben)
            Schueler s = (Schueler)lb.SelectedItem;

            // A right click replaces a multi-selection with the single item under the cursor. s
            // was read just before this, so the hints below use the item that was selected before
            // the right click.
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    lb.SelectedIndices.Clear();
                    // Mono's bound list selects the first pupil again when the clear moves its
                    // position there; clearing once more leaves the clicked pupil alone.
                    lb.SelectedIndices.Clear();
                    lb.SelectedIndex = lb.IndexFromPoint(new Point(e.X, e.Y));
                }
                catch (Exception ex)
                {
                    // A failed right-click selection is only logged at Debug level; the previous
                    // selection then stays in place.
                    logger.Debug("Mainform:" + System.Environment.NewLine + ex.ToString());
                }
            }

            // Without a selected pupil there is nothing to show, so the lateness and absence hints
            // are left unchanged.
            if (s == null) { return; }

            // The lateness display runs only when Program.GlobalData.Update_Version_Max is at
            // least 2018.
            if (Program.GlobalData.Update_Version_Max >= 2018)
            {
                //2018-UPdate
                var spaets = s.Verspaetungen_des_Schuelers.OrderByDescending(sp => sp.Zeitpunkt);
                string tooltip = "";
                // Colour levels: any lateness in the last 14 days (7 * 2) makes the button red,
                // otherwise any in the last 28 days makes it dark orange, otherwise it gets the
                // default text colour. Example: a single lateness 20 days ago gives dark orange.
                if (spaets.Count(sp => sp.Zeitpunkt >= DateTime.Now.AddDays(-7 * 2)) > 0) //rot
                {
                    btn_spaet.ForeColor = Color.Red;
                }
                else if (spaets.Count(sp => sp.Zeitpunkt >= DateTime.Now.AddDays(-7 * 4)) > 0)
                {
                    btn_spaet.ForeColor = Color.DarkOrange;
                }
                else
                {
                    btn_spaet.ForeColor = Control.DefaultForeColor;
                }

                // Lists every lateness of the pupil, newest first, one per line as date and
                // minutes, for example "02.10.2018 5min". The first entry gets no leading line
                // break.
                bool first = true;
                foreach (var sp in spaets)
                {
                    if (first)
                    {
                        tooltip += sp.Zeitpunkt.ToShortDateString() + " " + sp.Minuten.ToString() + "min";
                        first = false;
                    }
                    else
                    {
                        tooltip += Environment.NewLine + sp.Zeitpunkt.ToShortDateString() + " " + sp.Minuten.ToString() + "min";

                    }
                }

                // The tooltip is only replaced when its text differs from what is already shown.
                if (tt_spaet.GetToolTip(btn_spaet) != tooltip)
                {
                    tt_spaet.SetToolTip(btn_spaet, tooltip);
                }
            }

            Mehr_als_3_Tage_Hinweis(s);
           
        }

        /// <summary>
        /// Counts the pupil's absence records dated from seven days before today to seven days
        /// after, and colours the excuse group box by that count. Exactly three records give
        /// yellow, more than three give red, and fewer give the same background as groupBox5. The
        /// count is of records, so two entries on the same day count twice.
        /// </summary>
        private void Mehr_als_3_Tage_Hinweis(Schueler s)
        {

            String tt = string.Empty;
            // r is a deferred query; Count() runs it twice and the foreach below runs it again,
            // each time over the pupil's current absences.
            var r = s.Absenzen_des_Schuelers.Where(a => a.datum_krank >= DateTime.Now.Date.AddDays(-7) && a.datum_krank <= DateTime.Now.Date.AddDays(7)).OrderBy(a => a.datum_krank);
            if (r.Count() == 3)
            {
                grpBox_Entschuldigungen.BackColor = Color.Yellow;
            }
            else if(r.Count() > 3)
            {
                grpBox_Entschuldigungen.BackColor = Color.Red;
            }
            else
            {
                grpBox_Entschuldigungen.BackColor = groupBox5.BackColor;
            }

            // The tooltip text is built only when the box is yellow or red; otherwise tt stays
            // empty and the tooltips below are cleared.
            if (grpBox_Entschuldigungen.BackColor != groupBox5.BackColor)
            {
                // Lines are ordered by date; a dashed line separates records of different days.
                // Example: two records on Monday and one on Tuesday give two Monday lines, a
                // dashed line, then one Tuesday line, each with the date and the absence type.
                bool first = true;
                DateTime last_a  = new DateTime();
                foreach (var a in r)
                {
                    if (first)
                    {
                        last_a = a.datum_krank.Date;
                        tt = tt + a.datum_krank.ToLongDateString() + " " + a.Art.ToString();
                        first = false;
                    }
                    else
                    {
                        if(last_a.Date != a.datum_krank.Date)
                        {
                            last_a = a.datum_krank.Date;
                            tt = tt + Environment.NewLine + "-------------------------------------";
                        }
                        tt = tt + Environment.NewLine + a.datum_krank.ToLongDateString() + " " + a.Art.ToString();
                        
                    }

                }

            }

            // The same text goes to the group box and to all five contact buttons, and each one is
            // only set when its current tooltip differs.
            if(tt_AnzahlKrank.GetToolTip(grpBox_Entschuldigungen) != tt)
            {
                tt_AnzahlKrank.SetToolTip(grpBox_Entschuldigungen, tt);
            }
            if (tt_AnzahlKrank.GetToolTip(btn_telefon) != tt)
            {
                tt_AnzahlKrank.SetToolTip(btn_telefon, tt);
            }
            if (tt_AnzahlKrank.GetToolTip(btn_fax) != tt)
            {
                tt_AnzahlKrank.SetToolTip(btn_fax, tt);
            }
            if (tt_AnzahlKrank.GetToolTip(btn_email) != tt)
            {
                tt_AnzahlKrank.SetToolTip(btn_email, tt);
            }
            if (tt_AnzahlKrank.GetToolTip(btn_bote) != tt)
            {
                tt_AnzahlKrank.SetToolTip(btn_bote, tt);
            }
            if (tt_AnzahlKrank.GetToolTip(btn_schrifltich) != tt)
            {
                tt_AnzahlKrank.SetToolTip(btn_schrifltich, tt);
            }
        }

        /// <summary>
        /// Rechtsmausklick auf Klasse fixieren (wird nciht überschrieben)
        /// </summary>
        private void lb_Klassen_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click on a class list selects only the class under the cursor before the
            // context menu acts on it. Any failure is logged at Fatal level and rethrown.
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    ListBox lb = (ListBox)sender;
                    lb.SelectedIndices.Clear();
                    lb.SelectedIndex = lb.IndexFromPoint(new Point(e.X, e.Y));
                }
                catch (Exception ex)
                {
                    logger.Fatal("Mainform:" + System.Environment.NewLine + ex.ToString());
                    throw ex;
                }
            }
        }

        //Schueler im Sanzimmer
        /// <summary>
        /// Rechtsmausklick auf Schüler im Sanzimmer fixieren
        /// </summary>
        private void lb_san_MouseDown(object sender, MouseEventArgs e)
        {
            // Same right-click selection as for the class list, here for the sick-room list whose
            // context menu works on bs_san.Current.
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    ListBox lb = (ListBox)sender;
                    lb.SelectedIndices.Clear();
                    lb.SelectedIndex = lb.IndexFromPoint(new Point(e.X, e.Y));
                }
                catch (Exception ex)
                {
                    logger.Fatal("Mainform:" + System.Environment.NewLine + ex.ToString());
                    throw ex;
                }
            }
        }

        //San-Zimmer
        /// <summary>
        /// Hinzufügen des Schülers ins Sanzimmer
        /// </summary>
        private void insSanzimmerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is recorded on days that Program.istSchultag rejects, and the user gets
                // no message.
                if (Program.istSchultag(DateTime.Now.Date) == false) { return; }

                // Takes the single selected pupil; with several selected, SelectedItem gives only
                // one of them.
                Schueler sch = (Schueler)lb_schueler.SelectedItem;

                var san = new Sanzimmer();
                // The new stay starts now with the result im_Sanzimmer; the bis time stays unset
                // until one of the sick-room context menu entries closes it.
                san.Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == sch.ASV_id);
                san.ab = DateTime.Now;
                san.Erfasser_id = Program.AngemeldeterUser.User_id;
                san.Resultat = SanResultat.im_Sanzimmer;

                Program.ctx.Sanzimmer.Add(san);
                Program.ctx.SaveChanges();
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + System.Environment.NewLine + ex.ToString());
                throw ex;
            }
        }

        private void löschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // With an empty sick-room list there is no current entry to delete.
                if (bs_san.Count == 0) { return; }
                // The entry is only removed if the user answers Yes to the warning.
                if (DialogResult.Yes == MessageBox.Show("Eintrag im San-Zimmer wirklich komplett löschen?" + System.Environment.NewLine + System.Environment.NewLine + " Bitte nur verwenden, wenn ein Schüler fälschlicherweise ins San-Zimmer eingetragen wurde!!!" + System.Environment.NewLine + System.Environment.NewLine + "Normalerweise sollten Sie 'zurück in den Unterricht', 'Befreiung' oder 'Rettungsdienst' verwenden", "!!!Vorsicht!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    // The stay is looked up again in Program.ctx by the San_id of the current
                    // binding-source item, and that tracked entity is removed and saved.
                    var san = Program.ctx.Sanzimmer.Single(s => s.San_id == ((Sanzimmer)bs_san.Current).San_id);
                    Program.ctx.Sanzimmer.Remove(san);
                    Program.ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + System.Environment.NewLine + ex.ToString());
                throw ex;
            }
        }


        /// <summary>
        /// Formatierung der Tage der Schüler - wenn Schüler für 100 Tag eingetragen wurde (100 Tag viel S)
        /// </summary>
        private void dgv_absenzen_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The cell is looked up up front so its tooltip can be set from the bound row.
            DataGridViewCell cell = dgv_absenzen.Rows[e.RowIndex].Cells[e.ColumnIndex];
            try
            {
                // Each row is bound to a Tagesabsenz; its Info_mit_Hashtags text becomes the
                // tooltip of every cell in the row, and rows flagged InternAbwesend are drawn in
                // grey italics.
                var a = (Tagesabsenz)dgv_absenzen.Rows[e.RowIndex].DataBoundItem;

                cell.ToolTipText = a.Info_mit_Hashtags;
                if (a.InternAbwesend)
                {
                    e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Italic);
                    e.CellStyle.ForeColor = Color.DarkGray;
                }
            }
            catch (Exception ex)
            {
                // A row that cannot be read as a Tagesabsenz is only logged at Debug level, and
                // formatting carries on with the lesson columns.
                logger.Debug(ex.ToString());
            }


            // The twelve lesson columns col_s1 to col_s12 carry a Stundenanzeige value whose
            // colour becomes the cell background.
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

                try
                {
                    // Only white, yellow, red, green and cyan are copied to the background; any
                    // other colour leaves the default background. A value that is not a
                    // Stundenanzeige is logged at Error level and leaves the cell as it is.
                    Stundenanzeige st = (Stundenanzeige)e.Value;
                    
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
                    if (st.Farbe == Color.Cyan)
                    {
                        e.CellStyle.BackColor = Color.Cyan;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex.ToString());
                }

            }




        }

        private void tt_Absenzen_Popup(object sender, PopupEventArgs e)
        {

        }


        /// <summary>
        /// Verknüpft die Absenz mit dem entsprechenden Schüler 
        /// </summary>
        private void dgv_absenzen_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            // Only a click on a button-column cell in a data row opens the details; RowIndex -1 is
            // the header row.
            try
            {
                DataGridView dgv = (DataGridView)sender;
                if (dgv.Columns[e.ColumnIndex] is DataGridViewButtonColumn & e.RowIndex >= 0)
                {
                    var t = (Tagesabsenz)dgv.Rows[e.RowIndex].DataBoundItem;
                    // The details dialog opens for the row's pupil and the absence day of the
                    // first absence in the row's Absenzen; an empty list throws, which is logged
                    // without rethrowing.
                    var f = new Frm_Absenzendetails(t.Schueler, t.Absenzen.First().datum_krank);
                    f.ShowDialog();

                }
            }
            catch (Exception ex)
            {
                logger.Error("Mainform:" + System.Environment.NewLine + ex.ToString());
            }
        }

        private void dtp_krankbis_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the end date from falling before the displayed day by clamping it up to that
            // value. The assignment raises this event once more, but the values are then equal and
            // nothing changes.
            if(dtp_krankbis.Value < dtp_Anzeige.Value)
            {
                dtp_krankbis.Value = dtp_Anzeige.Value;
            }
        }

        private void btn_jetzt_Click(object sender, EventArgs e)
        {
            // Fills the exemption start time with the current time in short time format.
            mtb_befreitab.Text = DateTime.Now.ToShortTimeString();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching to the exemption tab pre-fills the start time with the current time.
            if(tabControl1.SelectedTab == tab_Befreiung)
            {
                //Befreiung Tab
                mtb_befreitab.Text = DateTime.Now.ToShortTimeString();
            }
        }

        private void btn_befreiung_Click(object sender, EventArgs e)
        {

            // Only Ctrl alone passes true to Befreiung_erfassen; with no modifier, or Ctrl
            // together with another modifier key, false is passed.
            if (ModifierKeys != Keys.Control)
            {
                Befreiung_erfassen(false);
            }
            else
            {
                Befreiung_erfassen(true);
            }

            // After recording, the form is reset for the next entry: the time checkbox goes back
            // to its option value, the text is cleared, and the general tab is shown again.
            chk_bef_zeit_uebernehmen.Checked = Program.Option.Bef_Zeit_uebernehmen;
            tb_Befreiung.Text = string.Empty;
            tabControl1.SelectedTab = tab_allgemein; //Entschuldigungstab - Fehlzeittab
            
                    
        }
        private void btn_fehlt_Stundenweise_Click(object sender, EventArgs e)
        {
            try
            {
                // The lesson-choice form is created before the school-day check, but it is only
                // shown through StundenAbfragen on a school day.
                var frm = new frm_Stundenauswahl();
                if (Program.istSchultag(dtp_Anzeige.Value.Date) == false) { return; }
                // Records are added only if the lesson choice is confirmed with OK.
                if (frm.StundenAbfragen() == DialogResult.OK)
                {
                    foreach (Schueler item in lb_schueler.SelectedItems)
                    {
                        var sch = item;
                        var abs = new Absenz();
                        // default(Absenzenart) is the enum's zero value.
                        abs.Art = default(Absenzenart);
                        // Always one record per pupil for the displayed day only; datum_bis is set
                        // to the same day, and dtp_krankbis is not used.
                        abs.datum_krank = dtp_Anzeige.Value.Date;
                        // The twelve lesson flags come from the choices made in
                        // frm_Stundenauswahl.
                        abs.s1 = frm.s1;
                        abs.s2 = frm.s2;
                        abs.s3 = frm.s3;
                        abs.s4 = frm.s4;
                        abs.s5 = frm.s5;
                        abs.s6 = frm.s6;
                        abs.s7 = frm.s7;
                        abs.s8 = frm.s8;
                        abs.s9 = frm.s9;
                        abs.s10 = frm.s10;
                        abs.s11 = frm.s11;
                        abs.s12 = frm.s12;
                        abs.Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == sch.ASV_id);
                        abs.datum_bis = dtp_Anzeige.Value.Date;
                        abs.Bearbeitet_durch_id = Program.AngemeldeterUser.User_id;
                        abs.DatumInfo = DateTime.Now;
                        abs.Info = "fehlt stundenweise";
                        abs.Bemerkung = txt_bemerkung.Text;
                        Program.ctx.Absenzen.Add(abs);

                    }

                    // One SaveChanges for all selected pupils.
                    Program.ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + System.Environment.NewLine + ex.ToString());
                throw ex;
            }

        }

        #region Schüleranzeige

        private void schülerdatenAnzeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the data dialog for the pupil selected in the list; a cast or dialog
                // failure is logged at Fatal level and rethrown.
                Frm_Schuelerdaten schueler = new Frm_Schuelerdaten((Schueler)(lb_schueler.SelectedItem));
                schueler.ShowDialog();
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + System.Environment.NewLine + ex.ToString());
                throw ex;
            }
        }

        private void schülerdatenAnzeigenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {

                // Uses the first selected grid row, or the current row when none is selected; with
                // neither, nothing opens.
                DataGridViewRow zeile = dgv_absenzen.SelectedRows.Count > 0 ? dgv_absenzen.SelectedRows[0] : dgv_absenzen.CurrentRow;
                if (zeile != null)
                {
                    Frm_Schuelerdaten schueler = new Frm_Schuelerdaten(((Tagesabsenz)(zeile.DataBoundItem)).Schueler);
                    schueler.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + System.Environment.NewLine + ex.ToString());
                throw ex;
            }
        }

        #endregion

        #region Schülerbericht aus DGV-Rechtsklick aufrufen

        private void dgv_absenzen_MouseDown(object sender, MouseEventArgs e)
        {
            // Only right clicks change the selection, so left clicks keep the grid's normal
            // selection behaviour.
            if (e.Button == MouseButtons.Right)
            {
                try
                {

                    DataGridView grid = (DataGridView)sender;
                    // A right click selects the single row under the cursor, so the context menu
                    // entries act on SelectedRows[0]. Mono's grid then keeps only the clicked cell
                    // selected, so the entries fall back to the current row, the clicked one.
                    grid.ClearSelection();
                    var hit = grid.HitTest(e.X, e.Y);

                    // Only a click on a cell selects a row; a click on a header or on empty space
                    // leaves the grid with no row selected.
                    if (hit.Type == DataGridViewHitTestType.Cell)
                    {
                        grid.Rows[hit.RowIndex].Selected = true;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex.ToString());
                }
            }
        }
        #endregion

        #region Context-Menu San-Zimmeer
        /// <summary>
        /// Regieen für San-Zimmer eintragen
        /// </summary>
        private void befreiungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Ends the current sick-room stay as released to the parents and opens the
                // exemption tab for that pupil, so the exemption can be recorded from there.
                if (bs_san.Count == 0) { return; }
                var san = Program.ctx.Sanzimmer.Single(s => s.San_id == ((Sanzimmer)bs_san.Current).San_id);
                san.bis = DateTime.Now;
                san.Resultat = SanResultat.Befreit_Eltern;

                // The class list is set first and the pupil list second, so the exemption tab
                // refers to the pupil of the stay.
                lb_Klassen.SelectedItem = san.Schueler.Klasse;
                lb_schueler.SelectedItem = san.Schueler;
                tabControl1.SelectedTab = tab_Befreiung;
                mtb_befreitab.Text = DateTime.Now.ToShortTimeString();
                // The exemption text carries the stay's start and end times, for example "Befreit
                // aus dem San-Zimmer (09:15 - 10:05)".
                tb_Befreiung.Text = "Befreit aus dem San-Zimmer (" + san.ab.ToShortTimeString() + " - " + san.bis.ToShortTimeString() + ")";


                // Only the closed sick-room stay is saved here; the exemption itself is written
                // later through btn_befreiung.
                Program.ctx.SaveChanges();
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + System.Environment.NewLine + ex.ToString());
                throw ex;
            }
        }

        private void rettungsdienstToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (bs_san.Count == 0) { return; }
                // Same steps as the release to parents, with the result Befreit_RTW and an
                // ambulance hand-over text.
                var san = Program.ctx.Sanzimmer.Single(s => s.San_id == ((Sanzimmer)bs_san.Current).San_id);
                san.bis = DateTime.Now;
                san.Resultat = SanResultat.Befreit_RTW;

                lb_Klassen.SelectedItem = san.Schueler.Klasse;
                lb_schueler.SelectedItem = san.Schueler;
                tabControl1.SelectedTab = tab_Befreiung;
                mtb_befreitab.Text = DateTime.Now.ToShortTimeString();
                tb_Befreiung.Text = "Übergabe an Rettungsdienst nach San-Zimmer (" + san.ab.ToShortTimeString() + " - " + san.bis.ToShortTimeString() + ")";

                Program.ctx.SaveChanges();
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + System.Environment.NewLine + ex.ToString());
                throw ex;
            }
        }

        private void untterichtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (bs_san.Count == 0) { return; }
                // Closes the stay with the end time now and the result zurueck_Unterricht; no
                // exemption tab is opened.
                var san = Program.ctx.Sanzimmer.Single(s => s.San_id == ((Sanzimmer)bs_san.Current).San_id);
                san.bis = DateTime.Now;
                san.Resultat = SanResultat.zurueck_Unterricht;

                Program.ctx.SaveChanges();
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + System.Environment.NewLine + ex.ToString());
                throw ex;
            }
        }

        #endregion

        #region Schüler-Berichte
        private void CMAbsenz_schülerberichtAnzeigenDetailsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the first selected grid row, or the current row if none is selected, and
                // opens the detail report for its pupil. Failures are logged at Fatal level but
                // not rethrown.
                DataGridViewRow zeile = dgv_absenzen.SelectedRows.Count > 0 ? dgv_absenzen.SelectedRows[0] : dgv_absenzen.CurrentRow;
                if (zeile != null)
                {
                    Tagesabsenz t = (Tagesabsenz)zeile.DataBoundItem;
                    frm_Berichte frm = new frm_Berichte();
                    frm.Schuelerbericht_anzeigen_Detail(t.Schueler);
                }
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + System.Environment.NewLine + ex.ToString());
            }
        }
        private void CMAbsenz_schülerberichtAnzeigenErgebnisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same row choice as the detail report, but for the result report; here a failure
                // is logged and rethrown.
                DataGridViewRow zeile = dgv_absenzen.SelectedRows.Count > 0 ? dgv_absenzen.SelectedRows[0] : dgv_absenzen.CurrentRow;
                if (zeile != null)
                {
                    Tagesabsenz t = (Tagesabsenz)zeile.DataBoundItem;
                    frm_Berichte frm = new frm_Berichte();
                    frm.Schuelerbericht_anzeigen_Ergebnis(t.Schueler);
                }
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + System.Environment.NewLine + ex.ToString());
                throw ex;
            }
        }

        private void CMSchueler_schülerberichtAnzeigenDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the detail report for the pupil selected in the list; errors are logged at
                // Error level without rethrowing.
                Schueler s = (Schueler)lb_schueler.SelectedItem;
                frm_Berichte frm = new frm_Berichte();
                frm.Schuelerbericht_anzeigen_Detail(s);
            }
            catch (Exception ex)
            {
                logger.Error("Mainform:" + System.Environment.NewLine + ex.ToString());
            }
        }

        private void CMSchueler_SchuelerberichtErgebnisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the result report for the pupil selected in the list; errors are logged
                // without rethrowing.
                Schueler s = (Schueler)lb_schueler.SelectedItem;
                frm_Berichte frm = new frm_Berichte();
                frm.Schuelerbericht_anzeigen_Ergebnis(s);
            }
            catch (Exception ex)
            {
                logger.Error("Mainform:" + System.Environment.NewLine + ex.ToString());
            }
        }

        #endregion

        private void sammelbeurlaubungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                // Binds the pupil list to all pupils of the selected class. With no class
                // selected, the cast gives null and the property access throws, which is logged
                // and rethrown.
                bs_schueler.DataSource = ((Klasse)lb_Klassen.SelectedItem).SchuelerinKlasse;
                // ResetBindings(true) tells bound controls that the list and its item layout have
                // changed, before the list box is bound again to the binding source.
                bs_schueler.ResetBindings(true);
                lb_schueler.DataSource = bs_schueler;
                lb_schueler.Refresh();
         
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + System.Environment.NewLine + ex.ToString());
                throw ex;
            }
        }
    }
}
