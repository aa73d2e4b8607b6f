/*
 * Provides parts of the main window: it owner-draws the student list with colour marks, handles
 * several menu and button actions, imports sick reports fetched over IMAP as Absenz records, and
 * copies absence days of every non-hidden class into per-school NM databases. The sick-report
 * import turns each report's start and end times into period numbers using the period windows in
 * Program.Option. It then adds one Absenz per school day with the period flags s1 to s12 set, and
 * saves once per report. The NM transfer runs on a BackgroundWorker with its own PGSqlContext. The
 * PgSqlAlerter held in recipient is stopped before the worker starts; when the worker completes, a
 * new alerter is built, started and wired to recipient_Alert and recipient_Stopped.
 * NMTransfer_alle_ohne_BW repeats the transfer loop on the calling thread with the shared
 * Program.ctx.
 */
#pragma warning disable 1591

namespace SABS2
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Linq;
    using System.Windows.Forms;
    using NPG_ID_Sync.NPG_SABS2.Code;
    using SABS2.ESIS;
    using SABS2.Entities;
    using Forms;
    using Microsoft.Win32;
    using NLog;
    using NLog.Common;
    using NLog.Targets;
    using SABS2.NMTransfer;
    using System.Diagnostics;
    using System.Net.NetworkInformation;
    using Devart.Data.PostgreSql;

    /// <summary>
    /// MainForm with all basic settings of the programm
    /// </summary>
    public partial class MainForm : Form
    {

        /// <summary>
        /// Needed to display colored text in listboxes. Persons over 18 are marked with [Ü18],
        /// persons with a missing attest or a remark get a colored text background.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lb_schueler_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Any exception while drawing a row is caught and logged at Debug level, so it does
            // not escape the paint event.
            try
            {

                ListBox lb = (ListBox)sender; // es wird für jede sichtbare Zeile einmal aufgerufen
                // DrawItem can be raised while the list holds no items, so the handler returns
                // before indexing into Items.
                if (lb.Items.Count == 0)
                {
                    return;
                }

                // Rows are read back as Schueler objects; the text, colours and attest state all
                // come from this object.
                Schueler sch = lb.Items[e.Index] as Schueler;
                string text;
                // An age of 18 or more appends the marker after two spaces, so a student shown as
                // "Name, Vorname" becomes "Name, Vorname  [Ü18]".
                if (sch.Alter >= 18) //im rechten Teil wird [Ü18] angehängt
                {
                    text = sch + "  [Ü18]";
                }
                else
                {
                    // The fallback text only applies when the student's ToString returns null.
                    text = sch.ToString() ?? "<Leer>";
                }

                e.ForeColor.ToKnownColor();
                e.BackColor.ToKnownColor();
                // The foreground starts as the student's own Textfarbe; the selection and attest
                // cases below may replace it.
                Color foreColor = Control.DefaultForeColor;
                Brush backColor = Brushes.Black;


                //Labelfarbe aus Klasse
                foreColor = sch.Textfarbe;




                // A selected row gets white text. The attest branches below can override this
                // again, so a selected student with a required attest and a remark keeps
                // Textfarbe.
                if (e.State.HasFlag(DrawItemState.Selected))
                {
                    foreColor = Color.White;
                    backColor = Brushes.White;
                }



                // TextBGcolor is the fill behind the text passed to TextRenderer. It is what makes
                // the attest and remark marks visible.
                Color TextBGcolor;

                // An attest is required and no remark exists: the row is drawn as white text on
                // red.
                if (sch.hat_Attestpflicht() && !sch.Bemerkung_Vorhanden)
                {
                    TextBGcolor = Color.Red;
                    foreColor = Color.White;
                    backColor = Brushes.White;
                }
                else
                {
                    // An attest is required and a remark exists: the fill stays red, but the text
                    // keeps the student's Textfarbe.
                    if (sch.hat_Attestpflicht() && sch.Bemerkung_Vorhanden)
                    {
                        TextBGcolor = Color.Red;
                        foreColor = sch.Textfarbe;
                        backColor = Brushes.White;
                    }
                    else
                    {
                        // There is only a remark: the colours swap, so a student whose Textfarbe
                        // is blue shows white text on a blue fill.
                        if (!sch.hat_Attestpflicht() && sch.Bemerkung_Vorhanden)
                        {
                            TextBGcolor = sch.Textfarbe;
                            foreColor = Color.White;
                            backColor = Brushes.White;
                        }
                        else
                        {
                            // With neither an attest nor a remark, the event's own back colour is
                            // used, which for a selected row is the system highlight colour.
                            TextBGcolor = e.BackColor;
                        }
                    }
                }



                // The background and focus rectangle are drawn first so that the text drawn
                // afterwards lies on top of them.
                e.DrawBackground();
                e.DrawFocusRectangle();

                // TextRenderer is given an explicit back colour, so it fills the text area itself
                // rather than relying on the background drawn above.
                TextRenderer.DrawText( e.Graphics, text, e.Font, e.Bounds, foreColor, TextBGcolor, TextFormatFlags.Default);

            }
            catch (Exception ex)
            {
                logger.Debug("Mainform:" + Environment.NewLine + ex.ToString());
            }
        }


        /// <summary>
        /// Sets a fixed row height per item: 20 pixels when the large-font option is on, otherwise
        /// 18.
        /// </summary>
        private void lb_schueler_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            if (Program.Option.grosseSchrift)
            {
                e.ItemHeight = 20;
            }
            else
            {
                e.ItemHeight = 18;
            }
        }

        private void btn_heute_Click(object sender, EventArgs e)
        {
            // Only the date part is used, so the display value sits at midnight, just as the .Date
            // values elsewhere in this class do.
            dtp_Anzeige.Value = DateTime.Now.Date;
        }

        private void klassenEinAusblendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so the main window waits until it is closed.
            Forms.Frm_Klassen_ein_ausblenden progAlle = new Forms.Frm_Klassen_ein_ausblenden();
            progAlle.ShowDialog();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // The class currently selected in lb_Klassen is handed to the dialog together with
                // the full class list.
                Klasse klasse = (Klasse)lb_Klassen.SelectedItem;
                // The class list is sorted by Jahrgangsstufe first and then by Klassenbezeichnung,
                // so that for example "5a" and "5b" come before "6a".
                var klsList = Program.ctx.Klassen.OrderBy(o => o.Jahrgangsstufe).ThenBy(o => o.Klassenbezeichnung).ToList();
                LZ_MainForm lzmainframenew = new LZ_MainForm(klasse, false, klsList);
                // alert_pause is set while the modal dialog is open. The finally block resets it
                // even when the dialog or the refresh throws; the exception itself is logged as
                // Fatal and rethrown.
                alert_pause = true;
                lzmainframenew.ShowDialog();
                // The class list is rebuilt after the dialog closes, so changes made inside it
                // become visible.
                Klassenauflistung_erneuern();
                alert_pause = false;
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                throw;
            }
            finally
            {
                alert_pause = false;
            }
        }


        private void btn_einfache_Beurlaubung_Click(object sender, EventArgs e)
        {
            // Falls es zum STRG+Click kommt nimmt er automatisch die strichlierte Farbe

            if ((ModifierKeys != (Keys.Control))) // Falls es zum STRG+Click kommt nimmt er automatisch die strichlierte Farbe
            {
                // Without Ctrl held, the first argument is false. ModifierKeys must equal Control
                // alone, so Ctrl+Shift also takes this branch.
                Beurlaubung_erfassen_einfach(false, chk_InternAbwesend.Checked, chk_BEU_SE.Checked);
            }
            else
            {
                // When only Ctrl is held, the first argument is true; the original comment ties
                // this to the dashed colour.
                Beurlaubung_erfassen_einfach(true, chk_InternAbwesend.Checked, chk_BEU_SE.Checked);
            }
            // After the leave is recorded, the inputs are reset: the date goes to today and the
            // text is cleared.
            dtp_Beurlaubung.Value = DateTime.Now.Date;
            tb_Beurlaubung.Text = string.Empty;
            // All twelve period boxes are checked again, so the next entry starts out as a whole
            // day.
            chk_Beu_01.Checked = true;
            chk_Beu_02.Checked = true;
            chk_Beu_03.Checked = true;
            chk_Beu_04.Checked = true;
            chk_Beu_05.Checked = true;
            chk_Beu_06.Checked = true;
            chk_Beu_07.Checked = true;
            chk_Beu_08.Checked = true;
            chk_Beu_09.Checked = true;
            chk_Beu_10.Checked = true;
            chk_Beu_11.Checked = true;
            chk_Beu_12.Checked = true;
            // The view goes back to the general tab, and the SE checkbox returns to the configured
            // default gilt_als_SE.
            tabControl1.SelectedTab = tab_allgemein;
            chk_BEU_SE.Checked = Program.Option.gilt_als_SE;
        }

        private void tagesbericht1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_Berichte tagesbericht = new frm_Berichte();
            // Both lists are fetched for the same date part of dtp_Anzeige and handed to the
            // report window as report type 1.
            var tagesliste = Program.ctx.GetTagesliste(dtp_Anzeige.Value.Date);
            var santagesliste = Program.ctx.GetSanTagesliste(dtp_Anzeige.Value.Date);
            tagesbericht.Tagesbericht_anzeigen(1, tagesliste, santagesliste, dtp_Anzeige.Value.Date);
        }

        private void benutzerverwaltungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // User administration runs modally. The sync below therefore starts only after the
            // dialog is closed and includes any edits made in it.
            Forms.Frm_Userverwaltung userp = new Forms.Frm_Userverwaltung();
            userp.ShowDialog();

            try
            {
                List<User> allUser = Program.ctx.Users.ToList();
                // Every user is passed to the sync together with the server, port, database and
                // credentials from GlobalData.SABSPGServer.
                NPG_ID_Sync.NPG_SABS2.Code.UserSyncWebAppNPG.sync(allUser, Program.GlobalData.SABSPGServer.DBUser, Program.GlobalData.SABSPGServer.DBPasswort, Program.GlobalData.SABSPGServer.server, Program.GlobalData.SABSPGServer.port, Program.GlobalData.SABSPGServer.Datenbank);
            }
            catch (Exception ex)
            {
                // A failed sync is only logged; the user sees no message.
                logger.Error(ex.ToString());
            }
        }

        private void eSISDatenAnzeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing is fetched unless ESIS is enabled in the options; otherwise a hint is shown.
            if (!Program.Option.ESIS_Enabled)
            {
                MessageBox.Show("ESIS-Abruf ist in den Optionen nicht konfiguriert");
                return;
            }

            Frm_ESIS_IMAP_Ordner_Checken progESIS = new Frm_ESIS_IMAP_Ordner_Checken();
            // Show is non-modal, so the main window stays usable while the IMAP folder view is
            // open.
            progESIS.Show();
        }

        /// <summary>
        /// Downloads sick reports over IMAP and matches each one to exactly one student. It
        /// converts the report's start and end times into period numbers and stores one Absenz per
        /// school day from the start date to the end date.
        /// </summary>
        private void krankmeldungenAbrufenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same options guard as for the ESIS display applies before any IMAP connection is
            // made.
            if (!Program.Option.ESIS_Enabled)
            {
                MessageBox.Show("ESIS-Abruf ist in den Optionen nicht konfiguriert");
                return;
            }

            try
            {
                SABS2.ESIS.esis_import esiss = new SABS2.ESIS.esis_import();
                int abfrage = 0;
                int zugeordnet = 0;
                var esisabsenzen = esiss.absenzenherunterladenimap(Program.Option.ESIS_IMAP_Server, Program.Option.ESIS_IMAP_User, Program.Option.ESIS_IMAP_PW, Program.Option.ESIS_IMAP_Port, Program.Option.SSLMode);
                // abfrage is the number of reports received, or 0 when the download returned null;
                // it drives the closing summary.
                abfrage = esisabsenzen?.Count ?? 0;
                if (esisabsenzen != null)
                {
                    foreach (var abs in esisabsenzen)
                    {
                        // A report matches a student when the class name equals the report's
                        // class, or equals it with a leading "0". The last and first names must
                        // also match, ignoring case and the report fields' surrounding spaces.
                        // Because | binds tighter than &&, the two class alternatives are grouped
                        // before the name tests, so report class "5a" matches "5A" or "05a".
                        // Reports that match no student or several students are skipped and not
                        // counted as assigned.
                        if (Program.ctx.Schuelers.Count(s => s.Klasse.Klassenbezeichnung.ToLower() == abs.Schklasse.Trim().ToLower() | s.Klasse.Klassenbezeichnung.ToLower() == "0" + abs.Schklasse.Trim().ToLower() && s.Nachname.ToLower() == abs.Schname.Trim().ToLower() && s.Vorname.ToLower() == abs.Schvorname.Trim().ToLower()) == 1)
                        {
                            // Single uses the same predicate as the count above. It runs only
                            // after that count was exactly one, so it finds that one student.
                            Schueler esvsch = Program.ctx.Schuelers.Single(s => s.Klasse.Klassenbezeichnung.ToLower() == abs.Schklasse.Trim().ToLower() | s.Klasse.Klassenbezeichnung.ToLower() == "0" + abs.Schklasse.Trim().ToLower() && s.Nachname.ToLower() == abs.Schname.Trim().ToLower() && s.Vorname.ToLower() == abs.Schvorname.Trim().ToLower());

                            // These defaults, period 1 and period 12, stay in place when a time
                            // falls into no configured period window.
                            int sbeg = 1;
                            // Period i has the window from s{i}a inclusive to s{i}e exclusive, and
                            // only the time of day is compared. The checks run from 1 to 12 and a
                            // later match overwrites an earlier one. For example, with s3a at
                            // 09:30, s3e at 10:15 and Krankab at 09:45, sbeg becomes 3, while a
                            // time in a gap between windows keeps 1.
                            int send = 12;


                            // Abbruchgründe ermitteln
                            if (Program.Option.s1a.TimeOfDay <= abs.Krankab.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s1e.TimeOfDay > abs.Krankab.TimeOfDay)
                                {
                                    sbeg = 1;
                                }
                            }
                            if (Program.Option.s2a.TimeOfDay <= abs.Krankab.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s2e.TimeOfDay > abs.Krankab.TimeOfDay)
                                {
                                    sbeg = 2;
                                }
                            }
                            if (Program.Option.s3a.TimeOfDay <= abs.Krankab.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s3e.TimeOfDay > abs.Krankab.TimeOfDay)
                                {
                                    sbeg = 3;
                                }
                            }
                            if (Program.Option.s4a.TimeOfDay <= abs.Krankab.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s4e.TimeOfDay > abs.Krankab.TimeOfDay)
                                {
                                    sbeg = 4;
                                }
                            }
                            if (Program.Option.s5a.TimeOfDay <= abs.Krankab.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s5e.TimeOfDay > abs.Krankab.TimeOfDay)
                                {
                                    sbeg = 5;
                                }
                            }
                            if (Program.Option.s6a.TimeOfDay <= abs.Krankab.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s6e.TimeOfDay > abs.Krankab.TimeOfDay)
                                {
                                    sbeg = 6;
                                }
                            }
                            if (Program.Option.s7a.TimeOfDay <= abs.Krankab.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s7e.TimeOfDay > abs.Krankab.TimeOfDay)
                                {
                                    sbeg = 7;
                                }
                            }
                            if (Program.Option.s8a.TimeOfDay <= abs.Krankab.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s8e.TimeOfDay > abs.Krankab.TimeOfDay)
                                {
                                    sbeg = 8;
                                }
                            }
                            if (Program.Option.s9a.TimeOfDay <= abs.Krankab.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s9e.TimeOfDay > abs.Krankab.TimeOfDay)
                                {
                                    sbeg = 9;
                                }
                            }
                            if (Program.Option.s10a.TimeOfDay <= abs.Krankab.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s10e.TimeOfDay > abs.Krankab.TimeOfDay)
                                {
                                    sbeg = 10;
                                }
                            }
                            if (Program.Option.s11a.TimeOfDay <= abs.Krankab.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s11e.TimeOfDay > abs.Krankab.TimeOfDay)
                                {
                                    sbeg = 11;
                                }
                            }
                            if (Program.Option.s12a.TimeOfDay <= abs.Krankab.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s12e.TimeOfDay > abs.Krankab.TimeOfDay)
                                {
                                    sbeg = 12;
                                }
                            }
                            //////////////////////////////////////////
                            if (Program.Option.s1a.TimeOfDay <= abs.Krankbis.TimeOfDay) //08:00 <= 07:31
                            {
                                // The same window scan, applied to Krankbis, gives the last period
                                // send. An end time outside every window keeps 12.
                                if (Program.Option.s1e.TimeOfDay > abs.Krankbis.TimeOfDay)
                                {
                                    send = 1;
                                }
                            }
                            if (Program.Option.s2a.TimeOfDay <= abs.Krankbis.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s2e.TimeOfDay > abs.Krankbis.TimeOfDay)
                                {
                                    send = 2;
                                }
                            }
                            if (Program.Option.s3a.TimeOfDay <= abs.Krankbis.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s3e.TimeOfDay > abs.Krankbis.TimeOfDay)
                                {
                                    send = 3;
                                }
                            }
                            if (Program.Option.s4a.TimeOfDay <= abs.Krankbis.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s4e.TimeOfDay > abs.Krankbis.TimeOfDay)
                                {
                                    send = 4;
                                }
                            }
                            if (Program.Option.s5a.TimeOfDay <= abs.Krankbis.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s5e.TimeOfDay > abs.Krankbis.TimeOfDay)
                                {
                                    send = 5;
                                }
                            }
                            if (Program.Option.s6a.TimeOfDay <= abs.Krankbis.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s6e.TimeOfDay > abs.Krankbis.TimeOfDay)
                                {
                                    send = 6;
                                }
                            }
                            if (Program.Option.s7a.TimeOfDay <= abs.Krankbis.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s7e.TimeOfDay > abs.Krankbis.TimeOfDay)
                                {
                                    send = 7;
                                }
                            }
                            if (Program.Option.s8a.TimeOfDay <= abs.Krankbis.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s8e.TimeOfDay > abs.Krankbis.TimeOfDay)
                                {
                                    send = 8;
                                }
                            }
                            if (Program.Option.s9a.TimeOfDay <= abs.Krankbis.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s9e.TimeOfDay > abs.Krankbis.TimeOfDay)
                                {
                                    send = 9;
                                }
                            }
                            if (Program.Option.s10a.TimeOfDay <= abs.Krankbis.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s10e.TimeOfDay > abs.Krankbis.TimeOfDay)
                                {
                                    send = 10;
                                }
                            }
                            if (Program.Option.s11a.TimeOfDay <= abs.Krankbis.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s11e.TimeOfDay > abs.Krankbis.TimeOfDay)
                                {
                                    send = 11;
                                }
                            }
                            if (Program.Option.s12a.TimeOfDay <= abs.Krankbis.TimeOfDay) //08:00 <= 07:31
                            {
                                if (Program.Option.s12e.TimeOfDay > abs.Krankbis.TimeOfDay)
                                {
                                    send = 12;
                                }
                            }

                            // There is one iteration per calendar day from the start date to the
                            // end date, both included. A report from the 3rd at 10:00 to the 5th
                            // at 11:00 yields the 3rd, 4th and 5th. esdt keeps the start's time of
                            // day, but only its Date is used.
                            for (DateTime esdt = abs.Krankab; esdt.Date <= abs.Krankbis.Date; esdt = esdt.AddDays(1))
                            {
                                Absenz esisdbainsert = new Absenz();
                                esisdbainsert.Art = Absenzenart.fehlt;
                                // Each generated absence is recorded as edited by the logged-in
                                // user and typed as fehlt.
                                esisdbainsert.Bearbeitet_durch_id = Program.AngemeldeterUser.User_id;

                                // A message containing the reportable-infection phrase is stored
                                // with the prefix "#IfSG - "; any other message is stored
                                // unchanged.
                                if (!abs.Mitteilung.Contains("Es liegt eine meldepflichtige"))
                                {
                                    esisdbainsert.Bemerkung = abs.Mitteilung;
                                }
                                else
                                {
                                    esisdbainsert.Bemerkung = "#IfSG - " + abs.Mitteilung;
                                }
                                // DatumInfo comes from the report date, datum_krank is the current
                                // day and datum_bis is the report's end date, which is the same
                                // for every row of one report.
                                esisdbainsert.DatumInfo = abs.Datummeldung;
                                esisdbainsert.datum_krank = esdt.Date;
                                esisdbainsert.datum_bis = abs.Krankbis.Date;
                                esisdbainsert.Info = "ESIS";
                                esisdbainsert.Schueler = esvsch;
                                // All twelve periods are marked in two cases: when both start and
                                // end lie exactly at midnight, which means the report carries no
                                // times, or when the day lies strictly between the start and end
                                // dates.
                                if (((abs.Krankab == abs.Krankab.Date) && (abs.Krankbis == abs.Krankbis.Date)) |
                                    ((esdt.Date != abs.Krankbis.Date) && (esdt.Date != abs.Krankab.Date)))
                                {
                                    esisdbainsert.s1 = true;
                                    esisdbainsert.s2 = true;
                                    esisdbainsert.s3 = true;
                                    esisdbainsert.s4 = true;
                                    esisdbainsert.s5 = true;
                                    esisdbainsert.s6 = true;
                                    esisdbainsert.s7 = true;
                                    esisdbainsert.s8 = true;
                                    esisdbainsert.s9 = true;
                                    esisdbainsert.s10 = true;
                                    esisdbainsert.s11 = true;
                                    esisdbainsert.s12 = true;
                                }
                                else
                                {



                                    // This is the first day of a multi-day absence. s_i is true
                                    // when sbeg is at most i, so sbeg 3 gives s1 and s2 false and
                                    // s3 to s12 true. s12 is set directly because sbeg never
                                    // exceeds 12.
                                    if ((esdt.Date == abs.Krankab.Date) && (esdt.Date != abs.Krankbis.Date))
                                    {
                                        esisdbainsert.s1 = false || sbeg < 2;
                                        esisdbainsert.s2 = false || sbeg < 3;
                                        esisdbainsert.s3 = false || sbeg < 4;
                                        esisdbainsert.s4 = false || sbeg < 5;
                                        esisdbainsert.s5 = false || sbeg < 6;
                                        esisdbainsert.s6 = false || sbeg < 7;
                                        esisdbainsert.s7 = false || sbeg < 8;
                                        esisdbainsert.s8 = false || sbeg < 9;
                                        esisdbainsert.s9 = false || sbeg < 10;
                                        esisdbainsert.s10 = false || sbeg < 11;
                                        esisdbainsert.s11 = false || sbeg < 12;
                                        esisdbainsert.s12 = true;
                                    }
                                    else if ((esdt.Date != abs.Krankab.Date) && (esdt.Date == abs.Krankbis.Date))
                                    {
                                        // This is the last day of a multi-day absence. s_i is true
                                        // when i is at most send, so send 4 gives s1 to s4 true
                                        // and s5 to s12 false. s1 is set directly because send is
                                        // at least 1.
                                        esisdbainsert.s1 = true;
                                        esisdbainsert.s2 = false || send > 1;
                                        esisdbainsert.s3 = false || send > 2;
                                        esisdbainsert.s4 = false || send > 3;
                                        esisdbainsert.s5 = false || send > 4;
                                        esisdbainsert.s6 = false || send > 5;
                                        esisdbainsert.s7 = false || send > 6;
                                        esisdbainsert.s8 = false || send > 7;
                                        esisdbainsert.s9 = false || send > 8;
                                        esisdbainsert.s10 = false || send > 9;
                                        esisdbainsert.s11 = false || send > 10;
                                        esisdbainsert.s12 = false || send > 11;
                                    }
                                    else
                                    {
                                        // Start and end fall on the same day with times, so s_i is
                                        // true when sbeg ≤ i ≤ send. For example, sbeg 3 and send
                                        // 4 mark only s3 and s4. If the end period is below the
                                        // start period, no period is marked.
                                        esisdbainsert.s1 = (false || sbeg < 2) && (!(false || send < 1));
                                        esisdbainsert.s2 = (false || sbeg < 3) && (!(false || send < 2));
                                        esisdbainsert.s3 = (false || sbeg < 4) && (!(false || send < 3));
                                        esisdbainsert.s4 = (false || sbeg < 5) && (!(false || send < 4));
                                        esisdbainsert.s5 = (false || sbeg < 6) && (!(false || send < 5));
                                        esisdbainsert.s6 = (false || sbeg < 7) && (!(false || send < 6));
                                        esisdbainsert.s7 = (false || sbeg < 8) && (!(false || send < 7));
                                        esisdbainsert.s8 = (false || sbeg < 9) && (!(false || send < 8));
                                        esisdbainsert.s9 = (false || sbeg < 10) && (!(false || send < 9));
                                        esisdbainsert.s10 = (false || sbeg < 11) && (!(false || send < 10));
                                        esisdbainsert.s11 = (false || sbeg < 12) && (!(false || send < 11));
                                        esisdbainsert.s12 = (false || sbeg < 13) && (!(false || send < 12));
                                    }
                                }



                                // Days that Program.istSchultag rejects get no record. The report
                                // still counts as assigned even if none of its days was added.
                                if (Program.istSchultag(esisdbainsert.datum_krank))
                                {
                                    Program.ctx.Absenzen.Add(esisdbainsert);
                                }
                            }
                            // zugeordnet counts reports, not days, and feeds the "x of y" summary.
                            zugeordnet++;
                            // All days of one report are saved together before the next report is
                            // handled.
                            Program.ctx.SaveChanges();

                            // For reportable infections a warning names the student. It appears
                            // after saving and blocks the loop until it is confirmed.
                            if (abs.Mitteilung.Contains("Es liegt eine meldepflichtige"))
                            {
                                MessageBox.Show($"Beim Schüler {esvsch.VollerName_mit_Klasse} wurde angegeben, dass eine meldepflichtige Infektionskrankheit vorliegt!\n\n{abs.Mitteilung}", "!!! Meldepflichtige Infektionskrankheit !!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
                // With no reports received, a "nothing new" notice is shown; otherwise the summary
                // shows how many of the received reports were assigned.
                if (abfrage == 0)
                {
                    MessageBox.Show("Es lagen keine neuen Meldungen vor.");
                }
                else
                {
                    MessageBox.Show($"Von {abfrage} Meldungen wurden {zugeordnet} zugeordnet.");
                }

            }
            catch (Exception ex)
            {
                // The error is logged as Fatal and rethrown, so it leaves this handler.
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Starts the transfer of absence days for all non-hidden classes into the NM databases on
        /// a background worker.
        /// </summary>
        private void fehltageFürAlleKlassenInDenNMÜbertragenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // When NMTransfer_aktiv(true) returns false, the handler ends before the progress
                // bar, the alerter or the worker are touched.
                if (!NMTransfer.NMTransfer.NMTransfer_aktiv(true))
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            try
            {
                // This list only sizes the progress bar; the worker loads its own list through its
                // own context.
                List<Klasse> klsList = Program.ctx.Klassen.Where(k => !k.Ausblenden).ToList();


                pgBar1.Value = 0;
                pgBar1.Minimum = 0;
                // The bar runs from 0 up to the number of non-hidden classes.
                pgBar1.Maximum = klsList.Count;
                pgBar1.Visible = true;
                BackgroundWorker bw = new BackgroundWorker();

                // define the event handlers
                bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                bw.WorkerReportsProgress = true;
                bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);


                // The alerter is stopped before the worker starts. bw_RunWorkerCompleted builds
                // and starts a new one, so the two must stay paired.
                recipient.Stop();
                bw.RunWorkerAsync();

            }
            catch (Exception ex)
            {
                logger.Error("Mainform:" + Environment.NewLine + ex.ToString());
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Reports the end of the transfer and then builds a fresh PgSqlAlerter from the
        /// GlobalData.SABSPGServer settings, with schema velnelia_sabs2 and utf8, listening for
        /// "event1", "event2" and "trigger event". The new alerter is stored in both recipient and
        /// Program.TriggerRecipient, started, and given the Alert and Stopped handlers.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MessageBox.Show("Übertragung der Fehltage beendet");
            recipient = Program.TriggerRecipient = new PgSqlAlerter(new PgSqlConnection($"user id={Program.GlobalData.SABSPGServer.DBUser};password={Program.GlobalData.SABSPGServer.DBPasswort};host={Program.GlobalData.SABSPGServer.server};port={Program.GlobalData.SABSPGServer.port};database={Program.GlobalData.SABSPGServer.Datenbank};Schema=velnelia_sabs2;character set=utf8"), "event1,event2,trigger event");
            recipient.Start();
            recipient.Alert += new PgSqlAlerterAlertEventHandler(recipient_Alert);
            recipient.Stopped += new PgSqlAlerterStoppedEventHandler(recipient_Stopped);

            // The progress bar is hidden and reset, so the next transfer starts from zero.
            pgBar1.Visible = false;
            pgBar1.Value = 0;
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Each progress report advances the bar by its Step, whatever percentage was reported.
            pgBar1.PerformStep();
        }

        /// <summary>
        /// Runs on the worker thread. For each non-hidden class it finds the NM database of the
        /// class's school and hands every student to either the PostgreSQL or the Jet transfer
        /// routine.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {

            try
            {

                // A fresh PGSqlContext is used here instead of Program.ctx, so the worker's
                // queries do not go through the context the UI uses.
                PGSqlContext ctx = new PGSqlContext();
                bool exportOK = false;
                int schueler_uebertragen = 0;
                List<Klasse> klsList = new List<Klasse>();
                try
                {
                    // Count forces a round trip, so connection problems surface here. They are
                    // shown, logged and rethrown to the outer catch, which logs them and ends the
                    // worker.
                    ctx.Klassen.Count();
                    logger.Debug(ctx.ToString() + Environment.NewLine + Program.ctx.Klassen.ToString() + Environment.NewLine + Program.ctx.Klassen.Count().ToString());
                    klsList = ctx.Klassen.Where(k => !k.Ausblenden).ToList();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    logger.Error(ex.ToString());
                    throw;
                }

                int processed = 0;
                int impstn = klsList.Count;
                foreach (Klasse kl in klsList)
                {
                    string Schulnummer;
                    try
                    {
                        // The school number is formatted as four zero-padded digits, so 42 becomes
                        // "0042", matching the string stored in NM_Datenbanken.Schulnummer.
                        Schulnummer = kl.Schule.Schulnummer.ToString("0000");
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex.ToString());
                        throw;
                    }
                    // Single expects exactly one NM entry per school number. None or several throw
                    // to the outer catch, which logs the error and ends the whole run.
                    NM_Datenbanken export1 = ctx.NMDBS.Single(n => n.Schulnummer == Schulnummer);

                    foreach (var sch in kl.SchuelerinKlasse)
                    {
                        try
                        {
                            // An inactive NM entry skips every student of this class without any
                            // transfer and without counting them.
                            if (!export1.aktiv)
                            {
                                continue;
                            }
                            // Entries flagged PG go to the PostgreSQL server, port and database
                            // stored in the entry; exceptions from the call are only logged.
                            if (export1.PG && export1.aktiv)
                            {
                                try
                                {
                                    exportOK = NMTransfer.NMTransfer.pg_einzel_eintragen(sch, export1.PGServer, export1.PGPort, export1.PGDB);
                                }
                                catch (Exception ex)
                                {
                                    logger.Error(ex.ToString());
                                }
                            }

                            // Entries not flagged PG go to the Jet database in JetDB; exceptions
                            // are likewise only logged.
                            if ((!export1.PG) && export1.aktiv)
                            {
                                try
                                {
                                    exportOK = NMTransfer.NMTransfer.jet_einzel_eintragen(sch, export1.JetDB);
                                }
                                catch (Exception ex2)
                                {
                                    logger.Error(ex2.ToString());
                                }
                            }

                            // A transfer that did not report success ends the whole DoWork, so
                            // later students and classes are not transferred. The completion
                            // handler still runs afterwards.
                            if (!exportOK)
                            {
                                return;
                            }
                            // Only students whose transfer reported success are counted for the
                            // final message.
                            schueler_uebertragen++;
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex.ToString());
                            MessageBox.Show(ex.ToString());
                            return;
                        }
                    }
                    int prc = (int)Math.Round((double)(processed / impstn), 0);
                    ((BackgroundWorker)sender).ReportProgress(prc);
                }
                // Shows how many students were transferred across all classes.
                MessageBox.Show($"Die Fehltage von {schueler_uebertragen.ToString()} Schülern wurden übertragen");

                ((BackgroundWorker)sender).ReportProgress(1);
            }
            catch (Exception ex)
            {
                logger.Error("bw_NMTransfer:" + Environment.NewLine + ex.ToString());
            }
        }


        /// <summary>
        /// Runs the same class-by-class transfer on the calling thread with the shared Program.ctx.
        /// It has no progress reporting and leaves the PgSqlAlerter running.
        /// </summary>
        private void NMTransfer_alle_ohne_BW()
        {
            try
            {
                var ctx = Program.ctx;
                bool exportOK = false;
                int schueler_uebertragen = 0;
                List<Klasse> klsList = new List<Klasse>();
                try
                {
                    // Count forces a round trip, so a database error is shown and logged here
                    // before being rethrown to the outer catch.
                    ctx.Klassen.Count();
                    logger.Debug(ctx.ToString() + Environment.NewLine + Program.ctx.Klassen.ToString() + Environment.NewLine + Program.ctx.Klassen.Count().ToString());
                    klsList = ctx.Klassen.Where(k => !k.Ausblenden).ToList();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    logger.Error(ex.ToString());
                    throw;
                }

                int processed = 0;
                int impstn = klsList.Count;
                foreach (Klasse kl in klsList)
                {
                    string Schulnummer;
                    try
                    {
                        // The same four-digit zero-padded school number as in the worker is used
                        // to find the class's NM entry.
                        Schulnummer = kl.Schule.Schulnummer.ToString("0000");
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex.ToString());
                        throw;
                    }
                    // Exactly one NM entry must exist for the school number, otherwise the outer
                    // catch logs the error and the method ends.
                    NM_Datenbanken export1 = ctx.NMDBS.Single(n => n.Schulnummer == Schulnummer);

                    foreach (var sch in kl.SchuelerinKlasse)
                    {
                        try
                        {
                            // Students of a class whose NM entry is inactive are skipped and not
                            // counted.
                            if (!export1.aktiv)
                            {
                                continue;
                            }
                            if (export1.PG && export1.aktiv)
                            {
                                try
                                {
                                    exportOK = NMTransfer.NMTransfer.pg_einzel_eintragen(sch, export1.PGServer, export1.PGPort, export1.PGDB);
                                }
                                catch (Exception ex)
                                {
                                    logger.Error(ex.ToString());
                                }
                            }

                            if ((!export1.PG) && export1.aktiv)
                            {
                                try
                                {
                                    exportOK = NMTransfer.NMTransfer.jet_einzel_eintragen(sch, export1.JetDB);
                                }
                                catch (Exception ex2)
                                {
                                    logger.Error(ex2.ToString());
                                }
                            }

                            // As in the worker, one unsuccessful transfer ends the method, and the
                            // count message is not shown.
                            if (!exportOK)
                            {
                                return;
                            }
                            schueler_uebertragen++;
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex.ToString());
                            MessageBox.Show(ex.ToString());
                            return;
                        }
                    }
                    int prc = (int)Math.Round((double)(processed / impstn), 0);
                }
                // The message reports the total number of students transferred across all classes.
                MessageBox.Show($"Die Fehltage von {schueler_uebertragen.ToString()} Schülern wurden übertragen");
            }
            catch (Exception ex)
            {
                logger.Error("bw_NMTransfer:" + Environment.NewLine + ex.ToString());
            }
        }
    }
}
#pragma warning restore 1591
