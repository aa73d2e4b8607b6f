/*
 * Event handlers for the main window. They record and delete late arrivals, transfer a class's
 * absence days to an external "NM" database, and delete the previous school year's data with
 * direct SQL deletes. They also build MIBE attendance lists and open editing or report dialogs for
 * the student or class selected in the list boxes. Every handler works through the shared data
 * context Program.ctx and the shared logger. The year-end cleanup also sets the alert_pause field.
 * Most dialog handlers log with logger.Fatal and rethrow, while the report and update handlers
 * show the error in a message box and carry on.
 */
using SABS2.Code.Updates;
using System;
using System.Linq;
using System.Windows.Forms;
using VELNELIA_Tools;
using SABS2.Entities;
using NLog.Layouts;
using NLog;
using Devart.Data.PostgreSql;
using System.Data;
using Microsoft.Win32;
using SABS2.Forms;
using NPG_ID_Sync.NPG_SABS2.Code;
using NPG_ID_Sync.NPG_SABS2;
using System.Collections.Generic;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.View;
using System.ComponentModel;
using System.Windows.Forms.DataVisualization.Charting;
using SABS2.Code;
using SABS2.NMTransfer;
using NPG_ID_Sync;
using NLog.Fluent;

namespace SABS2
{
    public partial class MainForm : Form
    {

        #region Events
        /// <summary>
        /// Transfers the absence data of every student in the selected class to the NM database
        /// configured for that class's school. The transfer stops at the first student that fails
        /// or throws.
        /// </summary>
        private void fehltageInDenNMÜbertragenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // NMTransfer_aktiv decides whether any transfer may happen at all; when it returns
            // false the handler ends before touching the selection.
            if (!NMTransfer.NMTransfer.NMTransfer_aktiv(true)) return;
            Klasse klasse = (Klasse)lb_Klassen.SelectedItem;
            // The school number is padded to four digits so that it matches the string key in
            // NMDBS, e.g. 123 becomes "0123" and 4711 stays "4711".
            string schulnr = klasse.Schule.Schulnummer.ToString("0000");
                // Single throws when no entry or more than one entry matches the school number.
                // This line is outside the try block, so such an exception leaves the handler
                // unlogged.
                NM_Datenbanken NMDB = Program.ctx.NMDBS.Single(n => n.Schulnummer == schulnr);
                int uebertragen = 0;
                bool erfolg = false;
                // Students are processed one by one. Entries already written for earlier students
                // remain when a later one fails.
                foreach (Schueler s in klasse.SchuelerinKlasse)
                        {
                            erfolg = false;
                            try
                            {
                                // The PG flag selects the PostgreSQL route and its cleared value
                                // selects the Jet route, both only when aktiv is true. When
                                // neither condition holds, erfolg stays false and the loop returns
                                // at the first student.
                                if ((NMDB.PG == true) && (NMDB.aktiv == true))
                                {
                                    erfolg = NMTransfer.NMTransfer.pg_einzel_eintragen(s, NMDB.PGServer, NMDB.PGPort, NMDB.PGDB);
                                }
                                else if ((NMDB.PG == false) && (NMDB.aktiv == true))
                                {
                                    erfolg = NMTransfer.NMTransfer.jet_einzel_eintragen(s, NMDB.JetDB);
                                }
                                if (!erfolg)
                                {
                                   return; // Fehlermeldung geht aus Routine
                                }
                                {
                                    // The counter grows only after the student's transfer reported
                                    // success.
                                    uebertragen++ ; //ein Eintrag in die NM-DB wurde erfolgreich vorgenommen
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception from either transfer routine is logged and shown,
                                // and ends the whole loop rather than skipping to the next
                                // student.
                                logger.Error(ex.ToString());
                    MessageBox.Show(ex.ToString());
                    return;
                            }

                        }
                
            
        }

        private void fehltageAnzeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Schueler s = (Schueler)lb_schueler.SelectedItem;
            s.Fehltage();
            MessageBox.Show("Bericht wird bald ergänzt");
            return;
        }



        /// <summary>
        /// Records a late arrival with the chosen number of minutes for every student selected in
        /// lb_schueler. The date comes from the date picker.
        /// </summary>
        private void btn_spaet_Click_1(object sender, EventArgs e)
        {
            //Verspätungserfassung starten
            try
            {
                Frm_Minuten_Auswahl auswahl = new Frm_Minuten_Auswahl();
                // The minutes dialog returns the chosen value; anything of zero or less means
                // nothing is recorded. The remark box is still cleared afterwards.
                int minuten = auswahl.Minuten_erfassen();
                if (minuten > 0)
                {
                    // lb_schueler allows several selected students, and each gets its own
                    // Verspaetung row with the same minutes, remark and date.
                    foreach (var row in lb_schueler.SelectedItems)
                    {
                        Verspaetung sp = new Verspaetung();
                        //Die Schüler sollten vorher auf Datenbankfehler geprüft worden sein. Es kann zu einem Fehler kommen, da nicht geprüft wurde, ob der Schüler (Absenz) bearbeitet werden darf
                        Schueler s = Program.ctx.Schuelers.Single(s1 => s1.ASV_id == ((Schueler)row).ASV_id);
                        sp.Schueler = s;
                        sp.Erfasser_id = Program.AngemeldeterUser.User_id;
                        sp.Minuten = minuten;
                        sp.MitGrund = false;
                        sp.Bemerkung = txt_bemerkung.Text;
                        // Only the date part of the picker value is stored, so the time of day is
                        // always midnight.
                        sp.Zeitpunkt = dtp_Anzeige.Value.Date;
                        Program.ctx.Verspaetungen.Add(sp);
                    }
                    // One SaveChanges call writes all new late arrivals after the loop, so nothing
                    // is saved if building any row throws.
                    Program.ctx.SaveChanges();
                }
                
txt_bemerkung.Text = string.Empty;
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                throw ex;
            }
        }

        

        /// <summary>
        /// Deletes the late arrival that is current in the bs_spaet binding source, after a yes/no
        /// confirmation.
        /// </summary>
        private void verspätungLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes == MessageBox.Show("Verspätung wirklich komplett löschen?", "Wirklich löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    // The row is looked up again by Spaet_id so that Remove acts on an entity
                    // tracked by Program.ctx.
                    Verspaetung spaet = Program.ctx.Verspaetungen.Single(s => s.Spaet_id == ((Verspaetung)bs_spaet.Current).Spaet_id);
                    Program.ctx.Verspaetungen.Remove(spaet);
                    Program.ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// A right click first moves the selection to the item under the cursor, so the context
        /// menu acts on that item and not on an earlier selection.
        /// </summary>
        private void lb_spaet_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    ListBox lb = (ListBox)sender;
                    // Clearing the indices first matters when the list box allows several selected
                    // items; otherwise setting SelectedIndex would add to the old selection.
                    lb.SelectedIndices.Clear();
                    // IndexFromPoint returns ListBox.NoMatches (-1) over empty space. That clears
                    // the selection, so cm_Verspaetungen_Opening then cancels the menu.
                    lb.SelectedIndex = lb.IndexFromPoint(e.X, e.Y);
                }
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                throw ex;
            }
        }

        private void updatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The running product version is passed so that the update search can compare it.
                // Errors are shown to the user here instead of being rethrown.
                web_updatesuche.updatesuche(Application.ProductVersion);
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Fehler bei der Updatesuche:" + Environment.NewLine + ex.ToString());
            }
        }

        private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Opens the password dialog and then uploads all users to the web application database
        /// using the connection data in Program.GlobalData.SABSPGServer.
        /// </summary>
        private void passwortÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Passwort ändern
            Forms.frm_pwaendern pw = new Forms.frm_pwaendern();
            pw.ShowDialog();
            //bei Erfolg muss Passwort hochgeladen werden
            try
            {
                // The upload runs whatever the dialog returned. It sends the full user list read
                // from Program.ctx, not just the current user, and a failure is only logged.
                UserSyncWebAppNPG.sync(Program.ctx.Users.ToList<User>(), Program.GlobalData.SABSPGServer.DBUser,
            Program.GlobalData.SABSPGServer.DBPasswort, Program.GlobalData.SABSPGServer.server, Program.GlobalData.SABSPGServer.port,
            Program.GlobalData.SABSPGServer.Datenbank);
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());

            }
        }

        private void attestpflichtBearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected student is passed straight into the dialog; the cm_Schueler_Opening
                // guard is what keeps the selection non-null when this runs from that menu.
                Forms.frm_Attestpflicht att = new Forms.frm_Attestpflicht((Schueler)lb_schueler.SelectedItem);
                att.ShowDialog();
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                throw ex;
            }
        }

        private void btn_Sammelbeurlaubung_Click(object sender, EventArgs e)
        {
            try
            {
                Frm_Sammelbeurlaubung sb = new Frm_Sammelbeurlaubung();
                sb.ShowDialog();
                // After the dialog closes the class list is rebuilt so that changes made there
                // become visible in the main window.
                Klassenauflistung_erneuern();


            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                throw ex;
            }
        }

        private void mIBEBuchungenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Frm_MIBE_Buchungen_proSchueler ans = new Frm_MIBE_Buchungen_proSchueler((Schueler)lb_schueler.SelectedItem);
                ans.ShowDialog();
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the old school year's rows from several tables with raw SQL, after two
        /// confirmations. Each delete sits in its own try block, and a failure logs, shows a
        /// message and returns at once. Deletes that already ran stay done, because each statement
        /// executes on its own.
        /// </summary>
        private void datenDesAltenSchuljahrsBereinigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Records whether this handler opened the connection, so that the finally block closes
            // it only in that case.
            bool verbindung_geoeffnet = false;
            try
            {
                //Ein wenig Sicherheit reinbauen
                if (DialogResult.Yes == MessageBox.Show("Wollen Sie wirkliche alle Daten des alten Schuljahres löschen?", "Vorsicht!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    if (DialogResult.Yes == MessageBox.Show("Sind  Sie sich ganz sicher??" + Environment.NewLine + "Wenn Sie jetzt auf Ja klicken, dann werden alle Daten, die vor dem letzten 15. August erfasst wurden endgültig gelöscht!! Wenn", "!!! Letzte Warnung !!!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        // The cutoff is the start of the school year, always 15 August. From
                        // August on it is 15 August of the current year, otherwise 15 August of
                        // the year before. A run in March of year Y deletes everything dated
                        // before 15 August of Y-1. A run in September of Y deletes everything
                        // before 15 August of Y.
                         //Ältestes Datum ermitteln: Immer die 15.8., wenn August oder danach, sonst natürlich das DA im Jahr -1  
                        DateTime aeltestes_Datum;
                        if (DateTime.Now.Date.Month >= 8)
                        {
                            aeltestes_Datum = new DateTime(DateTime.Now.Date.Year, 8, 15);
                        }
                        else
                        {
                            aeltestes_Datum = new DateTime(DateTime.Now.Date.Year - 1, 8, 15);
                        }
                       // The context's connection is opened explicitly so that the following raw
                       // commands share one open connection instead of opening and closing it per
                       // call.
                       Program.ctx.Database.Connection.Open();
                       verbindung_geoeffnet = true;
                        // alert_pause stays true during the cleanup and after any failure. It is
                        // set back to false only after every delete has succeeded.
                        alert_pause = true;
                        #region Datenbank bereinigen 
                        string  command; 
                        //Absenzen löschen
                        try
                        {
                            // Table and column names are quoted because PostgreSQL folds unquoted
                            // identifiers to lower case and these names are mixed case. The cutoff
                            // is bound as a parameter rather than pasted into the text.
                            command = @"delete FROM velnelia_sabs2.""Absenzs""  where ""Absenzs"".datum_krank < @Datum";
                            // Each step checks the connection again before running, so a
                            // connection that is no longer open is reopened instead of making the
                            // command fail.
                            if (Program.ctx.Database.Connection.State != ConnectionState.Open)
                            { Program.ctx.Database.Connection.Open(); }
                            // The comparison is strictly less than the cutoff. A row dated 14
                            // August of the cutoff year is deleted, while one dated exactly 15
                            // August is kept.
                            Program.ctx.Database.ExecuteSqlCommand(command, new PgSqlParameter("@Datum", aeltestes_Datum)
                                 );
                        }
                        catch (Exception ex)
                        {
                            // The log entry also records the connection state, which shows whether
                            // the failure happened with the connection closed.
                            logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString() + Environment.NewLine + Program.ctx.Database.Connection.State.ToString());

                            MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                            alert_pause = true;
                            return;
                        }

                        // Attestpflicht löschen
                        try
                        {
                            // Attestpflichts rows are filtered on their start column "ab", so a
                            // row that starts before the cutoff is deleted even if it reaches into
                            // the new year.
                            command = @"delete FROM velnelia_sabs2.""Attestpflichts""  where ""Attestpflichts"".ab < @Datum";
                            if (Program.ctx.Database.Connection.State != ConnectionState.Open)
                            { Program.ctx.Database.Connection.Open(); }
                            Program.ctx.Database.ExecuteSqlCommand(command,
                                new PgSqlParameter("@Datum", aeltestes_Datum)
                                 );
                        }
                        catch (Exception ex)
                        {
                            logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString() + Environment.NewLine + Program.ctx.Database.Connection.State.ToString());

                            MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                            alert_pause = true;
                            return;
                        }

                        //MIBE


                        try
                        {
                            // MIBE bookings are likewise removed by their start date "ab", with
                            // the same strict cutoff.
                            command = @"delete FROM velnelia_sabs2.""MIBE_Buchung""  where ""MIBE_Buchung"".ab < @Datum";
                            if (Program.ctx.Database.Connection.State != ConnectionState.Open)
                            { Program.ctx.Database.Connection.Open(); }
                            Program.ctx.Database.ExecuteSqlCommand(command,
                            new PgSqlParameter("@Datum", aeltestes_Datum)
                                 );
                        }
                        catch (Exception ex)
                        {
                            logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString() + Environment.NewLine + Program.ctx.Database.Connection.State.ToString());

                            MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                            alert_pause = true;
                            return;
                        }


                        //Sanzimmer löschen
                        try
                        {
                            // Sick-room entries use "ab" as well; the same parameter name and
                            // value are reused for every statement.
                            command = @"delete FROM velnelia_sabs2.""Sanzimmers""  where ""Sanzimmers"".ab < @Datum";
                            if (Program.ctx.Database.Connection.State != ConnectionState.Open)
                            { Program.ctx.Database.Connection.Open(); }
                            Program.ctx.Database.ExecuteSqlCommand(command,
                             new PgSqlParameter("@Datum", aeltestes_Datum)
                                 );
                    
                      

                        }
                        catch (Exception ex)
                        {
                            logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString() + Environment.NewLine + Program.ctx.Database.Connection.State.ToString());

                            MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                            alert_pause = true;
                            return;
                        }

                        //Sondertage löschen
                        try
                        {
                            // Special days are filtered on their "Datum" column; this identifier
                            // is quoted because it is mixed case.
                            command = @"delete FROM velnelia_sabs2.""Sondertags""  where ""Sondertags"".""Datum"" < @Datum";
                            if (Program.ctx.Database.Connection.State != ConnectionState.Open)
                            { Program.ctx.Database.Connection.Open(); }
                            Program.ctx.Database.ExecuteSqlCommand(command,
                            new PgSqlParameter("@Datum", aeltestes_Datum)
                                 );
                        }
                        catch (Exception ex)
                        {
                            logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString() + Environment.NewLine + Program.ctx.Database.Connection.State.ToString());

                            MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                            alert_pause = true;
                            return;
                        }


                        //Verspätungen löschen
                        try
                        {
                            // Late arrivals are compared by "Zeitpunkt", which btn_spaet_Click_1
                            // fills with the date only, so the cutoff comparison works on whole
                            // days.
                            command = @"delete FROM velnelia_sabs2.""Verspaetungs""  where ""Verspaetungs"".""Zeitpunkt"" < @Datum";
                            if (Program.ctx.Database.Connection.State != ConnectionState.Open)
                            { Program.ctx.Database.Connection.Open(); }
                            Program.ctx.Database.ExecuteSqlCommand(command,
                            new PgSqlParameter("@Datum", aeltestes_Datum)
                                 );
                        }
                        catch (Exception ex)
                        {
                            logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString() + Environment.NewLine + Program.ctx.Database.Connection.State.ToString());

                            MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                            alert_pause = true;
                            return;
                        }
                        
                        //Nachforschungen
                        try
                        {
                            // Investigation entries are also filtered on their "Zeitpunkt" column.
                            command = @"delete FROM velnelia_sabs2.""Nachforschungs""  where ""Nachforschungs"".""Zeitpunkt"" < @Datum";
                            if (Program.ctx.Database.Connection.State != ConnectionState.Open)
                            { Program.ctx.Database.Connection.Open(); }
                            Program.ctx.Database.ExecuteSqlCommand(command,
                            new PgSqlParameter("@Datum", aeltestes_Datum)
                                 );
                        }
                        catch (Exception ex)
                        {
                            logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString() + Environment.NewLine + Program.ctx.Database.Connection.State.ToString());

                            MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                            alert_pause = true;
                            return;
                        }
                        
                            
                        
                        
                        
                       
                        // Intern abwesend

                        try
                        {
                            // Internal absences are filtered on the day column "Tag".
                            command = @"delete FROM velnelia_sabs2.""InternAbwesends""  where ""InternAbwesends"".""Tag"" < @Datum";
                            if (Program.ctx.Database.Connection.State != ConnectionState.Open)
                            { Program.ctx.Database.Connection.Open(); }
                            Program.ctx.Database.ExecuteSqlCommand(command,
                             new PgSqlParameter("@Datum", aeltestes_Datum)
                                 );
                        }
                        catch (Exception ex)
                        {
                            logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString() + Environment.NewLine + Program.ctx.Database.Connection.State.ToString());

                            MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                            alert_pause = true;
                            return;
                        }
                          //Kurse löschen
                        try
                        {
                            // Unlike the steps before, this delete has no condition and no
                            // parameter, so every course row is removed regardless of its date.
                            command = @"delete FROM velnelia_sabs2.""Kurs""  ";
                            if (Program.ctx.Database.Connection.State != ConnectionState.Open)
                            { Program.ctx.Database.Connection.Open(); }
                            Program.ctx.Database.ExecuteSqlCommand(command);
                        }
                        catch (Exception ex)
                        {
                            logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString() + Environment.NewLine + Program.ctx.Database.Connection.State.ToString());

                            MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                            alert_pause = true;
                            return;
                        }
                        //KursSchüler löschen
                        try
                        {
                            // All course-student links are removed without a date filter, just
                            // like the courses themselves.
                            command = @"delete FROM velnelia_sabs2.""KursSchuelers""  ";
                            if (Program.ctx.Database.Connection.State != ConnectionState.Open)
                            { Program.ctx.Database.Connection.Open(); }
                            Program.ctx.Database.ExecuteSqlCommand(command);
                        }
                        catch (Exception ex)
                        {
                            logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString() + Environment.NewLine + Program.ctx.Database.Connection.State.ToString());

                            MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                            alert_pause = true;
                            return;
                        }
                        //Kurs Stunden löschen
                        try
                        {
                            // All course lesson rows are removed without a date filter.
                            command = @"delete FROM velnelia_sabs2.""Kursstundens""  ";
                            if (Program.ctx.Database.Connection.State != ConnectionState.Open)
                            { Program.ctx.Database.Connection.Open(); }
                            Program.ctx.Database.ExecuteSqlCommand(command);
                        }
                        catch (Exception ex)
                        {
                            logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString() + Environment.NewLine + Program.ctx.Database.Connection.State.ToString());

                            MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                            alert_pause = true;
                            return;
                        }
                       
                        //Kurstermine
                        try
                        {
                            // Course dates, unlike the other course tables, keep their rows from
                            // the cutoff on and lose only the older ones.
                            command = @"delete FROM velnelia_sabs2.""Kurstermins"" where ""Kurstermins"".""Datum"" < @Datum";
                            if (Program.ctx.Database.Connection.State != ConnectionState.Open)
                            { Program.ctx.Database.Connection.Open(); }
                            Program.ctx.Database.ExecuteSqlCommand(command,
                             new PgSqlParameter("@Datum", aeltestes_Datum)
                                 );
                        }
                        catch (Exception ex)
                        {
                            logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString() + Environment.NewLine + Program.ctx.Database.Connection.State.ToString());

                            MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                            alert_pause = true;
                            return;
                        }


                        #endregion


                        // The deletes above already ran in the database. SaveChanges writes only
                        // changes still pending in Program.ctx itself.
                        Program.ctx.SaveChanges();
                        alert_pause = false;
                        MessageBox.Show("alte Daten erfolgreich bereinigt");
                        // The class list is rebuilt so that the window stops showing data that was
                        // just deleted.
                        Klassenauflistung_erneuern();
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception outside the per-table blocks, such as one from the dialogs or from
                // opening the connection, is logged, leaves alert_pause true and is passed on to
                // the caller.
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                alert_pause = true;
                throw ex;
            }
            finally
            {
                // The connection is closed only when this handler opened it and it is still open.
                // A connection that was open before stays as it was.
                if (verbindung_geoeffnet && Program.ctx.Database.Connection.State == ConnectionState.Open)
                { Program.ctx.Database.Connection.Close(); }
            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected student and the date part of the picker are handed to the dialog
                // together with a fixed false argument.
                Frm_Entsch_Erfassen ent = new Frm_Entsch_Erfassen((Schueler)lb_schueler.SelectedItem, dtp_Anzeige.Value.Date, false);
                ent.ShowDialog();
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// Lets the user pick a student in a search dialog and then selects that student's class
        /// and the student in the main lists.
        /// </summary>
        private void schülerSuchenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Schueler_Suchen sucher = new Frm_Schueler_Suchen();
            Schueler schueler = sucher.Sch_Suchen();
            // A null result means no student was chosen, and the selection stays unchanged.
            if (schueler != null)
            {
                try
                {
                    // The class is selected before the student. ClearSelected then drops any
                    // earlier multi-selection, so only the found student remains selected.
                    lb_Klassen.SelectedItem = schueler.Klasse;
                    lb_schueler.ClearSelected();
                    lb_schueler.SelectedItem = schueler;
                }
                catch (Exception)
                {
                    //Hier sollte theoretisch nichts passieren, sonst hat schon beim Klicken auf den Schüler es einen Fehler gegeben
                }
            }
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            try
            {
                Frm_Schueler_Bemerkung bm = new Frm_Schueler_Bemerkung((Schueler)lb_schueler.SelectedItem);
                bm.ShowDialog();
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Runs on the BackgroundWorker thread, so it touches no controls. The boolean passed
        /// through e.Result reaches the worker's completion event as
        /// RunWorkerCompletedEventArgs.Result.
        /// </summary>
        private void bw_UpdateChecker_DoWork(object sender, DoWorkEventArgs e)
        {
            bool up_vorh = false;
            try
            {
            up_vorh = web_updatesuche.update_vorhanden(Application.ProductVersion);
                }
               catch (Exception ex)
            {
                // A failed check is logged and treated as "no update", because up_vorh keeps its
                // initial false value.
                logger.Error("Mainform fehler im Updatechecker:" + Environment.NewLine + ex.ToString());
            }
            e.Result = up_vorh;
        }

        private void übersichtDerFehltageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The class report for the selected class is called with false as the second
                // argument; the handler for missing excuses further down passes true.
                Klasse kl = (Klasse)lb_Klassen.SelectedItem;
                frm_Berichte rp = new frm_Berichte();
                rp.KLassenbericht(kl, false, null, null);
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Mainform:" + Environment.NewLine + ex.ToString());
            }
        }

        /// <summary>
        /// Shows a report source in a maximized modal preview. The using block disposes the preview
        /// form once the user closes it.
        /// </summary>
        private void Bericht_Anzeigen(IReportSource rs)
        {
            using (PreviewForm pf = new PreviewForm(rs))
            {
                pf.WindowState = FormWindowState.Maximized;
                pf.ShowDialog();
            }
        }

        private void buchungsübersichtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A modal dialog with no follow-up; nothing in the main window is refreshed
            // afterwards.
            Frm_MIBE_Buchungsuebersicht form = new Frm_MIBE_Buchungsuebersicht();
            form.ShowDialog();
        }

        #region Unbenutzt
        /// <summary>
        /// Zurzeit nicht benutzt
        /// </summary>
        private void tagesbericht2kurz1SeiteProKlasseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frm_Berichte bericht = new frm_Berichte();
                // Both lists are fetched for the picker's date and handed to the report together
                // with report type 2.
                List<Tagesabsenz> l_tagesabsenz = Program.ctx.GetTagesliste(dtp_Anzeige.Value.Date);
                List<Sanzimmer> l_sanzimmer = Program.ctx.GetSanTagesliste(dtp_Anzeige.Value.Date);
                bericht.Tagesbericht_anzeigen(2, l_tagesabsenz, l_sanzimmer, dtp_Anzeige.Value.Date);
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Mainform:" + Environment.NewLine + ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Builds a MIBE attendance list for the picker's date and prints it. Each student returned
        /// by GetMibeSchueler becomes one row with name, class, group, date text and a mark.
        /// </summary>
        private void buchungsübersichtDruckenToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                DateTime datum = dtp_Anzeige.Value.Date;


                List<Schueler> l = Program.ctx.GetMibeSchueler(datum);
                List<MIBE_Anwesenheit> anwesenheitsenliste = new List<MIBE_Anwesenheit>();
                //Datensätze anlegen
                foreach (Schueler s in l)
                {
                    //In Liste eintragen
                    var zeile = new MIBE_Anwesenheit();
                    zeile.Name = s.VollerName;
                    zeile.Klasse = s.Klasse.Klasse_mit_KL;
                    // The group is resolved for the chosen date, so the same student can land in a
                    // different group on another day.
                    zeile.Gruppe = s.Mibe_Gruppe(datum);
                    zeile.Datum = datum.ToLongDateString();
                    Tagesabsenz t = s.GetTagesabsenz(datum); ;
                    // The six fields s7 to s12 of the day's absence are checked. If any of them
                    // has non-empty text, the row is marked "X". The single | evaluates all six
                    // tests; a student with text only in s9 still gets "X".
                    if ((t.s7.Klartext != string.Empty) |
                       (t.s8.Klartext != string.Empty) |
                       (t.s9.Klartext != string.Empty) |
                       (t.s10.Klartext != string.Empty) |
                       (t.s11.Klartext != string.Empty) |
                       (t.s12.Klartext != string.Empty))
                    {
                        zeile.abgemeldet = "X";
                    }
                    else
                    {
                        zeile.abgemeldet = string.Empty;
                    }
                    anwesenheitsenliste.Add(zeile);
                }

                //Hier nach der klasse ordnen
                anwesenheitsenliste = anwesenheitsenliste.OrderBy(a => a.Gruppe).ThenBy(a => a.Klasse).ThenBy(a => a.Name).ToList<MIBE_Anwesenheit>();
                frm_Berichte bericht = new frm_Berichte();
                // The second argument is passed as true here, and the next handler passes the same
                // value.
                bericht.Anw_Liste_MIBE_drucken(anwesenheitsenliste, true);
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Mainform:" + Environment.NewLine + ex.ToString());
            }

        }

        /// <summary>
        /// Builds the same attendance list for the picker's date as the print handler above and
        /// hands it to the same report call with the same arguments.
        /// </summary>
        private void anwesenheitslistenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
             DateTime datum = dtp_Anzeige.Value.Date;
                
                
                List<Schueler> l = Program.ctx.GetMibeSchueler(datum);
                List<MIBE_Anwesenheit> anwesenheitsenliste = new List<MIBE_Anwesenheit>();
                //Datensätze anlegen
                foreach(Schueler s in l)
                {
                    //In Liste eintragen
                    var zeile= new MIBE_Anwesenheit();
                    zeile.Name = s.VollerName;
                    zeile.Klasse = s.Klasse.Klasse_mit_KL;
                    zeile.Gruppe = s.Mibe_Gruppe(datum);
                    zeile.Datum = datum.ToLongDateString();
                    Tagesabsenz t = s.GetTagesabsenz(datum);;
                    // A student counts as signed off for the day when any of the fields s7 to s12
                    // holds text; all six are always evaluated.
                    if ((t.s7.Klartext != string.Empty) |
                       (t.s8.Klartext != string.Empty) |
                       (t.s9.Klartext != string.Empty) |
                       (t.s10.Klartext != string.Empty) |
                       (t.s11.Klartext != string.Empty) |
                       (t.s12.Klartext != string.Empty))
                    {
                        zeile.abgemeldet = "X";
                    }
                    else
                    {
                        zeile.abgemeldet = string.Empty;
                    }
                 anwesenheitsenliste.Add(zeile);
                }

                //Hier nach der klasse ordnen
                anwesenheitsenliste = anwesenheitsenliste.OrderBy(a=>a.Gruppe).ThenBy(a=>a.Klasse).ThenBy(a=>a.Name).ToList<MIBE_Anwesenheit>();
                frm_Berichte bericht = new frm_Berichte();
               bericht.Anw_Liste_MIBE_drucken(anwesenheitsenliste,true);
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Mainform:" + Environment.NewLine + ex.ToString());
            }

        }

        /// <summary>
        /// Cancelling the opening when nothing is selected stops the sick-room menu items from
        /// running with a null selection.
        /// </summary>
        private void cm_Sanzimmer_Opening(object sender, CancelEventArgs e)
        {
            if (lb_san.SelectedItem == null)
            {
                e.Cancel = true;
            }
        }

        private void bs_san_BindingComplete(object sender, BindingCompleteEventArgs e)
        {

        }

        /// <summary>
        /// Together with lb_spaet_MouseDown, this hides the late-arrival menu after a right click
        /// on empty space, because the selection was cleared there.
        /// </summary>
        private void cm_Verspaetungen_Opening(object sender, CancelEventArgs e)
        {
            if (lb_spaet.SelectedItem == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Keeps the student menu closed without a selection, so the handlers that cast
        /// lb_schueler.SelectedItem to Schueler do not receive null from this menu.
        /// </summary>
        private void cm_Schueler_Opening(object sender, CancelEventArgs e)
        {
            if (lb_schueler.SelectedItem == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Keeps the class menu closed without a selected class, which the class report handlers
        /// rely on when casting lb_Klassen.SelectedItem.
        /// </summary>
        private void cm_Klassen_Opening(object sender, CancelEventArgs e)
        {
            if (lb_Klassen.SelectedItem == null)
            {
                e.Cancel = true;
            }

        }

        private void klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Klasse kl = (Klasse)lb_Klassen.SelectedItem;
                frm_Berichte rp = new frm_Berichte();
                // Same report call as the overview of absence days, but with true as the second
                // argument.
                rp.KLassenbericht(kl,true, null, null);
            }
            catch(Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Mainform:" + Environment.NewLine + ex.ToString());
            }
        }

        private void kontrolleToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The check dialog works on the picker's date. After it closes, the absence display is
            // reloaded so that changes made in the dialog show up.
            var form = new frm_Kontrolle(dtp_Anzeige.Value.Date);
            form.ShowDialog();
            ABsenzen_erneuern();
        }
    }
}
