/*
 * Event handlers for the main window's menus, buttons, grid and lists: each one reads the current
 * selection (a student in lb_schueler, a class in lb_Klassen, a row of dgv_absenzen or the whole
 * class list in bs_klassen) and either opens a dialog, builds a report through frm_Berichte, or
 * changes absence data in the shared Program.ctx and saves it at once. Lesson times come from
 * Program.Option and the acting user from Program.AngemeldeterUser. The database change alerter
 * held in recipient is stopped before the import dialog and a new one is created afterwards. Most
 * handlers catch their own exceptions and write them to logger, and some also show them in a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;
using System.Xml.Linq;
using System.Data.OleDb;
using System.Data.Common;
using VELNELIA_Tools;
using NLog;
using Devart.Data.PostgreSql;

using SABS2.Code;
using System.Media;//So koennen wir unter Vista Media benutzen




namespace SABS2
{
    public partial class MainForm : Form
    {


        private void eSISToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Control names are built as "chk_Beu_" plus a two-digit number, so 1 gives "chk_Beu_01"
        /// and 12 gives "chk_Beu_12". The first six boxes are checked and the last six cleared. If
        /// a name is not found in groupBox4, the indexer yields null and setting Checked throws.
        /// </summary>
        private void btn_vormittag_Click(object sender, EventArgs e)
        {
            for (int i = 1; i <= 6; i++)
            {
                string name = "chk_Beu_" + i.ToString("00.##");
                ((CheckBox)groupBox4.Controls[name]).Checked = true;
            }

            for (int i = 7; i <= 12; i++)
            {

                string name = "chk_Beu_" + i.ToString("00.##");
                ((CheckBox)groupBox4.Controls[name]).Checked = false;
            }
        }

        /// <summary>
        /// Mirror of btn_vormittag_Click: boxes 01 to 06 are cleared and 07 to 12 are checked,
        /// using the same name pattern.
        /// </summary>
        private void btn_Nachmittag_Click(object sender, EventArgs e)
        {
            for (int i = 1; i <= 6; i++)
            {
                string name = "chk_Beu_" + i.ToString("00.##");
                ((CheckBox)groupBox4.Controls[name]).Checked = false;
            }

            for (int i = 7; i <= 12; i++)
            {

                string name = "chk_Beu_" + i.ToString("00.##");
                ((CheckBox)groupBox4.Controls[name]).Checked = true;
            }
        }

        /// <summary>
        /// Checks all twelve chk_Beu_ boxes, from 01 to 12.
        /// </summary>
        private void btn_alle_Click(object sender, EventArgs e)
        {
            for (int i = 1; i <= 12; i++)
            {
                string name = "chk_Beu_" + i.ToString("00.##");
                ((CheckBox)groupBox4.Controls[name]).Checked = true;
            }
        }

        /// <summary>
        /// Clears all twelve chk_Beu_ boxes, from 01 to 12.
        /// </summary>
        private void btn_keiner_Click(object sender, EventArgs e)
        {
            for (int i = 1; i <= 12; i++)
            {
                string name = "chk_Beu_" + i.ToString("00.##");
                ((CheckBox)groupBox4.Controls[name]).Checked = false;
            }
        }
        private void datenAusSABS1ImportierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The alerter is stopped before the import dialog opens, so database changes made
            // during the import do not reach recipient_Alert.
            recipient.Stop();
            SABS2.SABS1_Import.FRM_SABS1_Import frm = new SABS1_Import.FRM_SABS1_Import();
            frm.ShowDialog();
            // The context is renewed before the class list is rebuilt, so the list reads the
            // imported data and not entities cached in the old context.
            Program.context_erneuern();
            Klassenauflistung_erneuern();

            //Datenbankabfrageaenderungserkennung wieder aktivieren
            recipient = Program.TriggerRecipient = new PgSqlAlerter(new PgSqlConnection(string.Format("user id={0};password={1};host={2};port={3};database={4};Schema=velnelia_sabs2;character set=utf8", Program.GlobalData.SABSPGServer.DBUser, Program.GlobalData.SABSPGServer.DBPasswort, Program.GlobalData.SABSPGServer.server, Program.GlobalData.SABSPGServer.port, Program.GlobalData.SABSPGServer.Datenbank)), "event1,event2,trigger event");
            // A new alerter is created instead of restarting the old one. It uses the stored
            // server settings and listens on the three comma-separated event names given above.
            recipient.Start();
            // The Alert and Stopped handlers are attached to the new instance only. Handlers on
            // the replaced alerter are not carried over.
            recipient.Alert += new PgSqlAlerterAlertEventHandler(recipient_Alert);
            recipient.Stopped += new PgSqlAlerterStoppedEventHandler(recipient_Stopped);
        }

        private void aBsenzenAnzeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // With no student selected, SelectedItem is null and null is passed on to the
                // dialog. Any exception here is only logged, and the user sees no message.
                Schueler tmp_schueler = (Schueler)lb_schueler.SelectedItem;
                SABS2.Forms.Frm_Absenzen_Anzeigen frm = new SABS2.Forms.Frm_Absenzen_Anzeigen(tmp_schueler);
                frm.ShowDialog();
                // Forms shown with ShowDialog are not disposed when they close, so the dialog is
                // disposed here by hand.
                frm.Dispose();
            }
            catch (Exception ex)
            {
                logger.Error("Mainform:" + Environment.NewLine + ex.ToString());
            }
        }

        private void erweitertesLöschenVonAbsenzenAdminToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the selected student, which may be null, to the extended delete dialog.
                // Failures are only logged.
                Schueler tmp_schueler = (Schueler)lb_schueler.SelectedItem;
                SABS2.Forms.Frm_erweitertes_loeschen frm = new SABS2.Forms.Frm_erweitertes_loeschen(tmp_schueler);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                logger.Error("Mainform:" + Environment.NewLine + ex.ToString());
            }
        }

        private void klassenberichtZeitraumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SABS2.Forms.Frm_Datum_vonbis dlg = new SABS2.Forms.Frm_Datum_vonbis();
            // Returns null when the date dialog is cancelled. Otherwise index 0 holds the start
            // date and index 1 the end date, and both are cast to DateTime below.
            object[] temp = dlg.Datumsbereich_waehlen();
            if (temp == null) return;

            //Try
            try
            {
                DateTime datum1 = (DateTime)temp[0];
                DateTime datum2 = (DateTime)temp[1];

                Klasse tmp_klasse = (Klasse)this.lb_Klassen.SelectedItem;
                frm_Berichte myfrm = new frm_Berichte();
                // The false flag and the two dates go to the single-class report. The handler
                // below differs only in passing true.
                myfrm.KLassenbericht(tmp_klasse, false, datum1, datum2);
            }
            //Catch
            catch (Exception ex)
            {
                // Unlike the student handlers, report failures are logged as Fatal and also shown
                // to the user in full.
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Mainform:" + Environment.NewLine + ex.ToString());
            }
        }

        private void klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SABS2.Forms.Frm_Datum_vonbis dlg = new SABS2.Forms.Frm_Datum_vonbis();
            object[] temp = dlg.Datumsbereich_waehlen();
            if (temp == null) return;

            //Try
            try
            {
                DateTime datum1 = (DateTime)temp[0];
                DateTime datum2 = (DateTime)temp[1];

                Klasse tmp_klasse = (Klasse)this.lb_Klassen.SelectedItem;
                frm_Berichte myfrm = new frm_Berichte();
                // Same as the period class report above, except that the second argument is true.
                myfrm.KLassenbericht(tmp_klasse, true, datum1, datum2);

            }
            //Catch
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Mainform:" + Environment.NewLine + ex.ToString());
            }
        }

        private void schülerberichtAnzeigenzusammengefasstZeitraumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Schueler tmp_schueler = (Schueler)this.lb_schueler.SelectedItem;
                frm_Berichte myfrm = new frm_Berichte();
                // Opens the detailed student report for the selected student. Failures are only
                // logged.
                myfrm.Schuelerbericht_anzeigen_Detail(tmp_schueler);
            }
            catch (Exception ex)
            {
                logger.Error("Mainform:" + Environment.NewLine + ex.ToString());
            }

        }

        private void tagesbericht3mitDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_Berichte f_ber = new frm_Berichte();
            // Both lists and the report use Value.Date, so the time part of the picker is dropped
            // and all three refer to the same calendar day.
            var l_ta = Program.ctx.GetTagesliste(dtp_Anzeige.Value.Date);
            var l_san = Program.ctx.GetSanTagesliste(dtp_Anzeige.Value.Date);
            // The first argument, 3, is the only difference from the handler below, which passes
            // 4.
            f_ber.Tagesbericht_anzeigen(3, l_ta, l_san, dtp_Anzeige.Value.Date);
        }

        private void tagesbericht4mitDetails1SeiteProKlasseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_Berichte f_ber = new frm_Berichte();
            var l_ta = Program.ctx.GetTagesliste(dtp_Anzeige.Value.Date);
            var l_san = Program.ctx.GetSanTagesliste(dtp_Anzeige.Value.Date);
            // Same data as the handler above, with 4 as the first argument.
            f_ber.Tagesbericht_anzeigen(4, l_ta, l_san, dtp_Anzeige.Value.Date);
        }

        private void dgv_absenzen_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A click on the header of column 1 checks chk_group_Klassen and a click on column 2
            // clears it. Clicks on other columns leave it unchanged.
            if (e.ColumnIndex == 1)
            {
                chk_group_Klassen.Checked = true;
            }
            if (e.ColumnIndex == 2)
            {
                chk_group_Klassen.Checked = false;
            }
        }

        private void btn_KS_Click(object sender, EventArgs e)
        {
            // Records an absence of kind KS with the text "fehlt" and the typed remark. The remark
            // box is then emptied so the next entry starts blank.
            Absenz_erfassen(Absenzenart.KS, "fehlt", this.txt_bemerkung.Text, false);
            txt_bemerkung.Text = string.Empty;
        }

        private void jetztGekommenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the first selected row if there is one, otherwise the current cell's row.
                // With neither, nothing happens.
                DataGridViewRow zeile = dgv_absenzen.SelectedRows.Count > 0 ? dgv_absenzen.SelectedRows[0] : dgv_absenzen.CurrentRow;
                if (zeile != null)
                {
                    Tagesabsenz TA = (Tagesabsenz)zeile.DataBoundItem;
                    // Yes turns the day's absence into a late entry, No keeps the absence but
                    // trims its lessons, and Cancel does nothing.
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("Soll die Absenz in eine Verspätung umgewandelt werden? Dies ist nur zu empfehlen, wenn es sich um wenige Minuten handelt. Wenn Sie auf 'Nein' klicken, so bleibt die Absenz erhalten und nur die folgenden Stunden werden wieder auf anwesend gesetzt.", "Umwandeln?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dr == System.Windows.Forms.DialogResult.Yes)
                    {
                        //Ggf. vorhandene entschuldigte Absenzen loeschen
                        foreach (Absenz ab in TA.Absenzen)
                        {
                            // Both excused and "KS" entries count as the day's absence and are
                            // replaced by the late entry. The single "|" evaluates both
                            // comparisons, which gives the same result as "||" here.
                            if (ab.Art == Absenzenart.entschuldigt | ab.Art == Absenzenart.KS)
                            {
                                // Each matching entry is looked up in Program.ctx by Absenz_id and
                                // removed there. Single throws if no entry, or more than one, has
                                // that id.
                                Program.ctx.Absenzen.Remove(Program.ctx.Absenzen.Single(a => a.Absenz_id == ab.Absenz_id));
                            }
                        }

                        //Verspaetungseintrag erstellen
                        Verspaetung tmp = new Verspaetung();
                        tmp.Bemerkung = tmp.Bemerkung = "jetzt gekommen: " + DateTime.Now.ToShortTimeString();
                        tmp.Erfasser_id = Program.AngemeldeterUser.User_id;
                        tmp.MitGrund = false;
                        tmp.Zeitpunkt = DateTime.Now.Date;
                        // Minuten stays 0 only on the early-exit path, which returns before it is
                        // used.
                        int minuten = 0;
                        // Before lesson 1 has begun no late entry is made; only the absences
                        // removed in the loop above are saved.
                        if (DateTime.Now.TimeOfDay > Program.Option.s1a.TimeOfDay)
                        {
                            // Hours of the time-of-day difference times 60, plus the minutes
                            // component of the elapsed span. For example, a start of 08:00 on an
                            // earlier date and a current time of 09:25 give 1*60 + 25 = 85.
                            minuten = (DateTime.Now.TimeOfDay - Program.Option.s1a.TimeOfDay).Hours * 60 + (DateTime.Now - Program.Option.s1a).Minutes;
                        }
                        else
                        {
                            // Saving here keeps the removals from the loop above, even though no
                            // late entry is created.
                            Program.ctx.SaveChanges();
                            System.Windows.Forms.MessageBox.Show("Der Untericht hat noch nicht begonnen. Deshalb wird keien Verspätungseintrag erfasst!");
                            return;
                        }
                        tmp.Minuten = minuten;

                        // The late entry is added to the student found in Program.ctx by ASV_id,
                        // and the removals and the new entry are saved together.
                        Program.ctx.Schuelers.Single(sc => sc.ASV_id == TA.Schueler.ASV_id).Verspaetungen_des_Schuelers.Add(tmp);
                        Program.ctx.SaveChanges();
                    }
                    else if (dr == DialogResult.No)
                    {
                        bool ks_gefunden = false;
                        foreach (Absenz ab in TA.Absenzen)
                        {
                            if (ab.Art == Absenzenart.entschuldigt | ab.Art == Absenzenart.KS)
                            {
                                Absenz tmp = Program.ctx.Absenzen.Single(a => a.Absenz_id == ab.Absenz_id);
                                // Each lesson flag is true only if that lesson ended at or before
                                // now, so lessons still running or later are set back to present.
                                // For example, at 10:10 with lesson 2 ending at 09:30 and lesson 3
                                // at 10:15, s1 and s2 stay true and s3 to s12 become false.
                                tmp.s1 = Program.Option.s1e.TimeOfDay <= DateTime.Now.TimeOfDay;
                                tmp.s2 = Program.Option.s2e.TimeOfDay <= DateTime.Now.TimeOfDay;
                                tmp.s3 = Program.Option.s3e.TimeOfDay <= DateTime.Now.TimeOfDay;
                                tmp.s4 = Program.Option.s4e.TimeOfDay <= DateTime.Now.TimeOfDay;
                                tmp.s5 = Program.Option.s5e.TimeOfDay <= DateTime.Now.TimeOfDay;
                                tmp.s6 = Program.Option.s6e.TimeOfDay <= DateTime.Now.TimeOfDay;
                                tmp.s7 = Program.Option.s7e.TimeOfDay <= DateTime.Now.TimeOfDay;
                                tmp.s8 = Program.Option.s8e.TimeOfDay <= DateTime.Now.TimeOfDay;
                                tmp.s9 = Program.Option.s9e.TimeOfDay <= DateTime.Now.TimeOfDay;
                                tmp.s10 = Program.Option.s10e.TimeOfDay <= DateTime.Now.TimeOfDay;
                                tmp.s11 = Program.Option.s11e.TimeOfDay <= DateTime.Now.TimeOfDay;
                                tmp.s12 = Program.Option.s12e.TimeOfDay <= DateTime.Now.TimeOfDay;
                                // Only a "KS" entry is turned into an unexcused absence with a
                                // note. An excused entry keeps its kind and only has its lessons
                                // trimmed.
                                if (tmp.Art == Absenzenart.KS)
                                {
                                    ks_gefunden = true;
                                    // The KS entry becomes an absence of kind fehlt. The arrival
                                    // time is appended to any existing remark on a new line, or
                                    // becomes the whole remark if there was none.
                                    tmp.Art = Absenzenart.fehlt;
                                    if (tmp.Bemerkung != null && tmp.Bemerkung.Length > 0)
                                    {
                                        tmp.Bemerkung = ab.Bemerkung + System.Environment.NewLine + "jetzt gekommen: " + DateTime.Now.ToShortTimeString();
                                    }
                                    else
                                    {
                                        tmp.Bemerkung = "jetzt gekommen: " + DateTime.Now.ToShortTimeString();
                                    }
                                }
                                // Changes are saved after each matching entry, not once after the
                                // loop.
                                Program.ctx.SaveChanges();
                            }
                        }
                        //Wenn noch keine KS-Absenz erkannt wurde, dann soll eine neue Absenz erstellt werden.
                        if (!ks_gefunden)
                        {
                            // The new absence uses the same rule for lesson flags as above: only
                            // lessons that have already ended count as missed.
                            Absenz temp_absenz = new Absenz();
                            temp_absenz.s1 = Program.Option.s1e.TimeOfDay <= DateTime.Now.TimeOfDay;
                            temp_absenz.s2 = Program.Option.s2e.TimeOfDay <= DateTime.Now.TimeOfDay;
                            temp_absenz.s3 = Program.Option.s3e.TimeOfDay <= DateTime.Now.TimeOfDay;
                            temp_absenz.s4 = Program.Option.s4e.TimeOfDay <= DateTime.Now.TimeOfDay;
                            temp_absenz.s5 = Program.Option.s5e.TimeOfDay <= DateTime.Now.TimeOfDay;
                            temp_absenz.s6 = Program.Option.s6e.TimeOfDay <= DateTime.Now.TimeOfDay;
                            temp_absenz.s7 = Program.Option.s7e.TimeOfDay <= DateTime.Now.TimeOfDay;
                            temp_absenz.s8 = Program.Option.s8e.TimeOfDay <= DateTime.Now.TimeOfDay;
                            temp_absenz.s9 = Program.Option.s9e.TimeOfDay <= DateTime.Now.TimeOfDay;
                            temp_absenz.s10 = Program.Option.s10e.TimeOfDay <= DateTime.Now.TimeOfDay;
                            temp_absenz.s11 = Program.Option.s11e.TimeOfDay <= DateTime.Now.TimeOfDay;
                            temp_absenz.s12 = Program.Option.s12e.TimeOfDay <= DateTime.Now.TimeOfDay;

                            temp_absenz.Bemerkung = Environment.NewLine + "jetzt gekommen: " + DateTime.Now.ToShortTimeString();
                            temp_absenz.Art = Absenzenart.fehlt;
                            temp_absenz.datum_krank = DateTime.Now.Date;
                            temp_absenz.DatumInfo = DateTime.Now;
                            // Info is set to "KS" on the new absence, while its kind is fehlt.
                            temp_absenz.Info = "KS";
                            temp_absenz.Bearbeitet_durch_id = Program.AngemeldeterUser.User_id;
                            // The student is fetched from Program.ctx by ASV_id, and the absence
                            // is added to that student's collection before saving.
                            Program.ctx.Schuelers.Single(sc => sc.ASV_id == TA.Schueler.ASV_id).Absenzen_des_Schuelers.Add(temp_absenz);
                            Program.ctx.SaveChanges();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The error is logged as Fatal and then rethrown to the caller instead of being
                // swallowed.
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                throw ex;
            }


        }

        private void dokumentationÖffnenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the PDF in the Doku folder under the program's start folder, using the file's
            // associated application.
            Process.Start(Application.StartupPath + "\\Doku\\SABS2-Dokumentation.pdf");
        }

        private void supportticketErstellenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the support page in the default browser.
            Process.Start("http://support.vendor.example/");
        }

        private void teamViewerQuickSupportnurNachAufforderungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The remote-support download opens only if the user confirms with Yes.
            if (MessageBox.Show("Bitte nur verwenden, wenn Sie bereits mit dem Support telefonieren! \n Sind Sie bereits im Gespräch?", "Nur nach telefonsicher Aufforderung!", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
            {
                Process.Start("https://get.teamviewer.com/vendorsupport");
            }

        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow zeile = dgv_absenzen.SelectedRows.Count > 0 ? dgv_absenzen.SelectedRows[0] : dgv_absenzen.CurrentRow;
                if (zeile != null)
                {
                    Tagesabsenz TA = (Tagesabsenz)zeile.DataBoundItem;
                    // Toggles the InternAbwesend record for the row's student and date. If the
                    // flag is set, the single matching record is deleted; otherwise a new one is
                    // created. Single throws if there is no match or more than one.
                    if (TA.InternAbwesend)
                    {
                        InternAbwesend ia = Program.ctx.InternAbwesend.Single(i => i.Schueler.ASV_id == TA.Schueler.ASV_id && i.Tag == TA.Datum);
                        Program.ctx.InternAbwesend.Remove(ia);
                        Program.ctx.SaveChanges();
                    }
                    else
                    {
                        InternAbwesend ia = new InternAbwesend();
                        // The student is taken from Program.ctx by ASV_id, so the new record
                        // refers to an entity of the same context it is added to.
                        ia.Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == TA.Schueler.ASV_id);
                        ia.Tag = TA.Datum;
                        Program.ctx.InternAbwesend.Add(ia);
                        Program.ctx.SaveChanges();
                    }
                    // The class list is rebuilt so the changed flag shows in the grid.
                    Klassenauflistung_erneuern();
                }
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
            }
        }

        private void fehltagestatistikToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Klasse tmp_klasse = (Klasse)this.lb_Klassen.SelectedItem;
                frm_Berichte myfrm = new frm_Berichte();
                // Shows the absence-day statistics for the selected class. Failures are logged as
                // Fatal and shown to the user.
                myfrm.Klasse_Fehltage(tmp_klasse);
            }
            //Catch
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Mainform:" + Environment.NewLine + ex.ToString());
            }
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // The panel layout is recomputed on every resize of the main window.
            ResizePanel1();
        }
        private void ResizePanel1()
        {
            // The panel takes the height of tableLayoutPanel1 and stretches to 20 pixels short of
            // the window's right edge. The grid sits 20 pixels smaller in each direction. For
            // example, a window width of 1200 with panel1.Left at 300 gives a panel width of 880
            // and a grid width of 860.
            this.panel1.Height = this.tableLayoutPanel1.Height;
            this.panel1.Width = this.Width - this.panel1.Left - 20;
            this.dgv_absenzen.Width = this.panel1.Width - 20;
            this.dgv_absenzen.Height = this.panel1.Height - 20;
        }

        private void bw_UpdateChecker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Check for error 
            if (e.Error != null)
            {
                logger.Error("Mainform fehler im BW_Updatechecker:" + Environment.NewLine + e.Error.ToString());
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                logger.Error("Mainform fehler im BW_Updatechecker: abgebrochen");
            }
            try
            {
                // When the worker failed or was cancelled, reading Result throws. The empty catch
                // then leaves Update_vorhanden and the label as they were, and a null result is
                // treated the same way.
                Program.GlobalData.Update_vorhanden = (bool)e.Result;
                ts_Label_Update.Visible = Program.GlobalData.Update_vorhanden;
            }
            catch (Exception) { }
        }

        private void rechnungenErstellenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the invoice dialog as a modal window.
            SABS2.Forms.FRM_MIBE_Rechnung_erstellen frm = new SABS2.Forms.FRM_MIBE_Rechnung_erstellen();
            frm.ShowDialog();
        }

        private void kurseVerwaltenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The course module opens only when the license flag Kursverwaltung is set. Otherwise
            // a notice is shown and the handler returns.
            if (Program.GlobalData.Kursverwaltung == false)
            {
                MessageBox.Show("Sie haben keine Lizenz für das Modul zur Verwaltung von Absenzen in Kursen der Oberstufe. Sie können unter www.vendor.example eine Demoversion sowie die Vollversion bestellen.");
                return;
            }
            // A non-empty demo text is shown before continuing, as a notice only.
            if (Program.GlobalData.KursverwaltungDemoText.Length > 0) MessageBox.Show(Program.GlobalData.KursverwaltungDemoText);

            // The course window opens only if at least one course exists and at least one teacher
            // has courses assigned. Each missing condition gets its own message.
            if (Program.ctx.Kurse.Count() > 0)
            {
                if (Program.ctx.Lehrers.Any(l => l.UnterrichteteKurse.Count > 0)) //gibt es ueberhaupt Lehrer, denen "Kurse zugewiesen wurden"? -> Es koennten ja ueberhaupt keine in der ASV vorhanden sein...
                {
                    // The course window is opened with null and false as its arguments.
                    SABS2.Forms.Frm_Kurse frm = new Forms.Frm_Kurse(null, false);
                    frm.ShowDialog();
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

        private void lizenzinformationenAnzeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the license information as a modal dialog.
            SABS2.Forms.Frm_Lizenzinfo frm = new SABS2.Forms.Frm_Lizenzinfo();
            frm.ShowDialog();
        }

        private void Kursabsenzen_MenuItem_Click(object sender, EventArgs e)
        {
            // Same license gate and demo notice as the course administration handler above.
            if (Program.GlobalData.Kursverwaltung == false)
            {
                MessageBox.Show("Sie haben keine Lizenz für das Modul zur Verwaltung von Absenzen in Kursen der Oberstufe. Sie können unter www.vendor.example eine Demoversion sowie die Vollversion bestellen.");
                return;
            }
            if (Program.GlobalData.KursverwaltungDemoText.Length > 0) MessageBox.Show(Program.GlobalData.KursverwaltungDemoText);
            try
            {
                Schueler tmp_schueler = (Schueler)this.lb_schueler.SelectedItem;
                // The selected student's course absences are collected first and then handed to
                // the report together with the student.
                var tmp_liste = SABS2.Code.Kursabsenzen.Get_Kursabsenzen_Schueler(tmp_schueler);
                frm_Berichte myfrm = new frm_Berichte();
                myfrm.Schueler_Kursabsenzen_anzeigen(tmp_schueler, tmp_liste);
            }
            catch (Exception ex)
            {
                logger.Error("Mainform:" + Environment.NewLine + ex.ToString());
            }
        }

        private void klassenberichtFürAlleKlassenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Takes the whole list bound to bs_klassen, not just the selected class. If
                // DataSource is not a List<Klasse>, the cast throws and the error is caught below.
                // The two nulls mean no date range is applied.
                List<Klasse> liste_klassen = (List<Klasse>)bs_klassen.DataSource;
                frm_Berichte myfrm = new frm_Berichte();
                myfrm.mehrere_Klassenberichte(liste_klassen, false, null, null);
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Mainform:" + Environment.NewLine + ex.ToString());
            }
        }

        private void entschuldigungenErfassenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Klasse tmp_klasse = (Klasse)this.lb_Klassen.SelectedItem;
                // alert_pause is set while the excuse dialog is open and is cleared only after the
                // class list has been rebuilt.
                alert_pause = true;
                SABS2.Forms.Frm_Absenzen_Entschuldigen frm = new SABS2.Forms.Frm_Absenzen_Entschuldigen(tmp_klasse);
                frm.ShowDialog();
                Klassenauflistung_erneuern();
                alert_pause = false;

            }
            //Catch
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Mainform:" + Environment.NewLine + ex.ToString());
            }
        }

        private void klassenberichtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same call as the all-classes report above: the whole bound list, the flag false
                // and no date range.
                List<Klasse> liste_klassen = (List<Klasse>)bs_klassen.DataSource;
                frm_Berichte myfrm = new frm_Berichte();
                myfrm.mehrere_Klassenberichte(liste_klassen, false, null, null);
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Mainform:" + Environment.NewLine + ex.ToString());
            }
        }

        private void klassenberichtZeitraumToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SABS2.Forms.Frm_Datum_vonbis dlg = new SABS2.Forms.Frm_Datum_vonbis();
            // A cancelled date dialog returns null and ends the handler before any report is
            // built.
            object[] temp = dlg.Datumsbereich_waehlen();
            if (temp == null) return;

            //Try
            try
            {
                DateTime datum1 = (DateTime)temp[0];
                DateTime datum2 = (DateTime)temp[1];

                List<Klasse> liste_klassen = (List<Klasse>)bs_klassen.DataSource;
                frm_Berichte myfrm = new frm_Berichte();
                // The report covers all bound classes for the chosen range, with the flag false.
                myfrm.mehrere_Klassenberichte(liste_klassen, false, datum1, datum2);
            }
            //Catch
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Mainform:" + Environment.NewLine + ex.ToString());
            }
        }

        private void klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                List<Klasse> liste_klassen = (List<Klasse>)bs_klassen.DataSource;
                frm_Berichte myfrm = new frm_Berichte();
                // All bound classes, with the flag true and no date range.
                myfrm.mehrere_Klassenberichte(liste_klassen, true, null, null);
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Mainform:" + Environment.NewLine + ex.ToString());
            }
        }

        private void klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SABS2.Forms.Frm_Datum_vonbis dlg = new SABS2.Forms.Frm_Datum_vonbis();
            object[] temp = dlg.Datumsbereich_waehlen();
            if (temp == null) return;

            //Try
            try
            {
                DateTime datum1 = (DateTime)temp[0];
                DateTime datum2 = (DateTime)temp[1];

                List<Klasse> liste_klassen = (List<Klasse>)bs_klassen.DataSource;
                frm_Berichte myfrm = new frm_Berichte();
                // All bound classes, with the flag true and the chosen date range.
                myfrm.mehrere_Klassenberichte(liste_klassen, true, datum1, datum2);
            }
            //Catch
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Mainform:" + Environment.NewLine + ex.ToString());
            }
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            // Reapplies the panel and grid sizes on demand, using the same layout as on resize.
            ResizePanel1();
        }

        private void zusatzinfoEintragenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow zeile = dgv_absenzen.SelectedRows.Count > 0 ? dgv_absenzen.SelectedRows[0] : dgv_absenzen.CurrentRow;
                if (zeile != null)
                {
                    Tagesabsenz TA = (Tagesabsenz)zeile.DataBoundItem;
                    // Creates an entry of kind Info for the row's student and date, stamped with
                    // the current time and user.
                    Absenz temp = new Absenz();
                    temp.Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == TA.Schueler.ASV_id);
                    temp.DatumInfo = DateTime.Now;
                    temp.Bearbeitet_durch_id = Program.AngemeldeterUser.User_id;
                    temp.Art = Absenzenart.Info;
                    temp.datum_krank = TA.Datum;
                    VELNELIA_Inputform frm = new VELNELIA_Inputform("Bemerkung erfassen", "");
                    // The entry is added and saved only when the input dialog returns OK. On any
                    // other result it is never added to the context.
                    if (frm.ShowInputDialog() == DialogResult.OK)
                    {
                        temp.Bemerkung = frm.InputText;
                        Program.ctx.Absenzen.Add(temp);
                        Program.ctx.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Info eintragen:" + Environment.NewLine + ex.ToString());
            }
        }

        private void videoanleitungenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the video tutorials page in the default browser.
            Process.Start("https://www.vendor.example/index.php/schuelerabsenzen/videos-sabs2");
        }

        private void lb_schueler_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // IndexFromPoint returns -1 when the pointer is not over an item. Items[-1] then
                // throws, the empty catch ignores it, and the tooltip stays as it was.
                int idx = this.lb_schueler.IndexFromPoint(e.Location);
                string t = ((Schueler)this.lb_schueler.Items[idx]).Bemerkung;
                // The tooltip is set only when the student's remark differs from the current text,
                // so moving within the same item does not set it again on every mouse move.
                if (this.tt_Schueler.GetToolTip(this.lb_schueler) != t)
                {
                    this.tt_Schueler.SetToolTip(this.lb_schueler, t);
                }
            }
            catch (System.Exception)
            {

            }
        }
    }
}
